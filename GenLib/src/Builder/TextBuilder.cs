/*
 * Appends one plain-text character to the shared output; unlike variables, it writes nothing into
 * the document.
 */
using GenLib.Entity;

namespace GenLib.Builder{
    class TextBuilder : Builder{

        public Text Text { get; set; }
        public TextBuilder(Text text) : base()
        {
            Text = text;
        }

        public void Build()
        {
            AddChar(Text.Character);
        }
    }
}
