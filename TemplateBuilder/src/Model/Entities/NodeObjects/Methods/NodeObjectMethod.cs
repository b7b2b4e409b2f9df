/*
 * Base for methods chained onto an attribute mark; MethodType identifies the kind.
 */
namespace TemplateBuilder.Model.Entities.NodeObjects.Methods
{
    public abstract class NodeObjectMethod
    {
        public ENodeObjectMethodType MethodType { get; set; }
    }
}
