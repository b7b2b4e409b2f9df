/*
 * Directive kinds for node objects, with values 0 and 1 in order.
 */
namespace TemplateBuilder.Model.Entities.NodeObjects.Directives
{
    public enum ENodeObjectDirectiveType
    {
        Foreach,
        TableForeach
    }
}
