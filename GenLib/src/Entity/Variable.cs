/*
 * A variable reference followed by a chain of property or method accesses, which ToString renders
 * as dotted text.
 */
using System.Collections.Generic;

namespace GenLib.Entity
{
    public class Variable : Atom
    {
        public string Identificator { get; set; }
        public List<PropertyOrMethod> PropertyOrMethodList { get; set; }

        public Variable(string ident)
        {
            Identificator = ident;
            PropertyOrMethodList = new Antlr4.Runtime.Misc.ArrayList<PropertyOrMethod>();
            Type = EAtomType.VARIABLE;
        }

        public override string ToString()
        {
            string text = string.Empty;
            foreach (PropertyOrMethod item in PropertyOrMethodList)
            {
                // Rendering stops at the first method; for example, identifier a with accesses x,
                // y() and z gives "a.x".
                if(item.IsMethod)
                {
                    break;
                }
                text += "." + item.Name;
            }
            return Identificator + text;
        }
    }
}
