using GenLib.Entity;
using System;

namespace GenLib.Util
{
    public static class ElementUtil
    {
        public static ElementRange GetElementRange(Antlr4.Runtime.ParserRuleContext context) 
        {
            string startIndexString = context.Start.StartIndex.ToString();
            string stopIndexString = context.Stop.StopIndex.ToString();
            int start = Int32.Parse(startIndexString);
            int stop = Int32.Parse(stopIndexString);
            ElementRange elementRange = new ElementRange(start, stop);
            return elementRange;
        }
    }
}
