/*
 * Emits one escaped character: it appends the character to the shared output and also writes that
 * single character into the document at the element's range.
 */
using GenLib.Document;
using GenLib.Entity;
using GenLib.Methods;

namespace GenLib.Builder{
    class EscapedCharBuilder : Builder{

        public EscapedChar EscapedChar { get; set; }
        public EscapedCharBuilder(EscapedChar escapedChar) : base()
        {
            EscapedChar = escapedChar;
        }


        public void Build()
        {
            AddChar(EscapedChar.Character);
            DocumentManager.Instance.InsertValueAtRange(EscapedChar.Character.ToString(), EscapedChar.ElementRange);
        }
    }
}
