/*
 * Routes a directive to the foreach or table-foreach builder by its DirectiveType, which the
 * ForeachDirective and TableForeachDirective constructors set.
 */
using GenLib.Entity;
using GenLib.Entity.Enum;

namespace GenLib.Builder
{
    class DirectiveBuilder : Builder
    {
        public Directive Directive { get; set; }

        public DirectiveBuilder(Directive directive)
        {
            Directive = directive;
        }

        public void Build()
        {
            // A null directive, or a DirectiveType with no case below, produces no output.
            if (Directive == null)
            {
                return;
            }
            switch (Directive.DirectiveType)
            {
                case EDirectiveType.FOREACH:
                    new ForeachDirectiveBuilder((ForeachDirective)Directive).Build();
                    break;
                case EDirectiveType.TABLE_FOREACH:
                    new TableForeachDirectiveBuilder((TableForeachDirective)Directive).Build();
                    break;
            }
        }
    }
}
