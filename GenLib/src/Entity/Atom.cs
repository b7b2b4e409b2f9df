/*
 * Base for parsed template elements, tagged with the EAtomType that builders switch on.
 */
namespace GenLib.Entity
{
    public abstract class Atom : Base
    {
        public EAtomType Type { get; set; }
    }
}
