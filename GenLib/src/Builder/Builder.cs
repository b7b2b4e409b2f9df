/*
 * Holds the state shared by every builder: the data root, the output text built so far, and a
 * stack of controlling-variable scopes. All members are static, so every builder instance appends
 * to one FinalText and reads one scope stack. Nothing in this class resets them between builds.
 */
using Antlr4.Runtime.Misc;
using GenLib.Data;
using GenLib.Document;
using GenLib.Entity;
using GenLib.Entity.Enum;
using GenLib.Methods;
using System.Collections.Generic;

namespace GenLib.Builder
{
    public abstract class Builder{

        public static DataObject DataRoot {get; set;}
        public static string FinalText {get; set;} = "";
        public static List<Dictionary<string, ControllingVariable>> ControllingVariables { get; set; } = new ArrayList<Dictionary<string, ControllingVariable>>();

        public static void AddText(string text)
        {
            FinalText += text;
        }

        public static void AddChar(char character)
        {
            FinalText += character.ToString();
        }
        
        public static void AddControllingVariables(Dictionary<string, ControllingVariable> controllingVariables)
        {
            ControllingVariables.Add(controllingVariables);
        }

        /// <summary>
        /// Pops the innermost scope and must pair with an earlier AddControllingVariables; on an
        /// empty stack RemoveAt(-1) throws ArgumentOutOfRangeException.
        /// </summary>
        public static void RemoveLastControllingVarsList()
        {
            ControllingVariables.RemoveAt(ControllingVariables.Count - 1);
        }
    }
}
