/*
 * Base for directive atoms; its constructor fixes Type to DIRECTIVE, and subclasses set
 * DirectiveType.
 */
using GenLib.Entity.Enum;

namespace GenLib.Entity
{
    public abstract class Directive : Atom
    {
        public EDirectiveType DirectiveType { get; set; }

        public Directive()
        {
            Type = EAtomType.DIRECTIVE;
        }
    }
}
