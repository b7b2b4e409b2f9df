/*
 * One plain template character as an atom, tagged TEXT.
 */
namespace GenLib.Entity
{
    class Text : Atom
    {
        public char Character { get; set; }

        public Text(char character)
        {
            Character = character;
            Type = EAtomType.TEXT;
        }
    }
}
