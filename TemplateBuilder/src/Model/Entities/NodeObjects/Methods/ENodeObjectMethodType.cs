/*
 * Method kinds for node objects; FormatDate is the only one, with value 0.
 */
namespace TemplateBuilder.Model.Entities.NodeObjects.Methods
{
    public enum ENodeObjectMethodType
    {
        FormatDate
    }
}
