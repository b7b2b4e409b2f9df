/*
 * Base for loop directives attached to an element; DirectiveType records which kind.
 */
namespace TemplateBuilder.Model.Entities.NodeObjects.Directives
{
    public abstract class NodeObjectDirective
    {
        public ENodeObjectDirectiveType DirectiveType { get; set; }
    }
}
