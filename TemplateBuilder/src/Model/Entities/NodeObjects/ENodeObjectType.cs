/*
 * Node object kinds, with values 0 and 1 in declared order.
 */
namespace TemplateBuilder.Model.Entities.NodeObjects
{
    public enum ENodeObjectType
    {
        Attribute,
        Element
    }
}
