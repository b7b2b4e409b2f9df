/*
 * A loop variable known by its identifier; the foreach builder rebinds its DataObject to each
 * child in turn.
 */
using GenLib.Data;

namespace GenLib.Entity
{
    public class ControllingVariable
    {
        public string Identificator { get; set; }
        public DataObject DataObject { get; set; }

        public ControllingVariable(string ident)
        {
            Identificator = ident;
        }
    }
}
