/*
 * Data types of the model, with values 0 to 2 in declared order.
 */
namespace TemplateBuilder.Model.Entities
{
    public enum EDataType
    {
        String,
        Integer,
        DateTime
    }
}
