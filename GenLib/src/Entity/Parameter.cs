/*
 * A method argument that is either a string or an int; IsInt tells which, and the other field
 * stays null or 0.
 */
namespace GenLib.Entity
{
    public class Parameter
    {
        public string ValueStr { get; set; }
        public int ValueInt { get; set; }
        public bool IsInt { get; set; }

        public Parameter(string value)
        {
            ValueStr = value;
            IsInt = false;
        }

        public Parameter(int value)
        {
            ValueInt = value;
            IsInt = true;
        }
    }
}
