/*
 * Walks a list of parsed atoms and, for each one, builds and runs the builder that matches its
 * kind, casting the atom to that entity type; the work happens in list order.
 */
using GenLib.Entity;
using System.Collections.Generic;

namespace GenLib.Builder
{
    class AtomBuilder : Builder
    {
        public List<Atom> AtomList { get; set; }

        public AtomBuilder(List<Atom> atoms)
        {
            AtomList = atoms;
        }

        public void Build()
        {
            foreach (var atom in AtomList)
            {
                // Null entries are skipped instead of stopping the pass.
                if (atom == null)
                {
                    continue;
                }
                // The casts rely on Type agreeing with the runtime class, which the Text,
                // EscapedChar, Variable and Directive constructors set; a Type with no case here
                // produces nothing.
                switch (atom.Type)
                {
                    case EAtomType.TEXT:
                        new TextBuilder((Text)atom).Build();
                        break;
                    case EAtomType.ESCAPED_CHAR:
                        new EscapedCharBuilder((EscapedChar)atom).Build();
                        break;
                    case EAtomType.VARIABLE:
                        new VariableBuilder((Variable)atom).Build();
                        break;
                    case EAtomType.DIRECTIVE:
                        new DirectiveBuilder((Directive)atom).Build();
                        break;
                }
            }
        }
    }
}
