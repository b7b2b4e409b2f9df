/*
 * One escaped character of template text, tagged ESCAPED_CHAR for the atom builder.
 */
namespace GenLib.Entity
{
    class EscapedChar : Atom
    {
        public char Character { get; set; }

        public EscapedChar(char character)
        {
            Character = character;
            Type = EAtomType.ESCAPED_CHAR;
        }
    }
}
