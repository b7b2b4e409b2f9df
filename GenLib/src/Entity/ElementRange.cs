/*
 * A character span from Start to Stop, both inclusive; DocumentManager.AddWordRange later sets
 * Range to cover Start through Stop + 1.
 */
using Microsoft.Office.Interop.Word;

namespace GenLib.Entity
{
    public class ElementRange
    {
        public int Start { get; set; }
        public int Stop { get; set; }
        public Range Range { get; set; }
        public ElementRange(int start, int stop)
        {
            Start = start;
            Stop = stop;
        }
    }
}
