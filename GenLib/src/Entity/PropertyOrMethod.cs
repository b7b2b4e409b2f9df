/*
 * One member access after a variable, either a property or a method. Each constructor sets
 * IsMethod, and one also attaches a Parameter; Variable.ToString cuts the path at the first entry
 * whose IsMethod is true.
 */
namespace GenLib.Entity
{
    public class PropertyOrMethod
    {
        public string Name { get; set; }
        public bool IsMethod { get; set; }
        public Parameter Parameter { get; set; }

        public PropertyOrMethod(string name)
        {
            Name = name;
            IsMethod = false;
        }

        public PropertyOrMethod(string name, bool isMethod)
        {
            Name = name;
            IsMethod = isMethod;
        }

        public PropertyOrMethod(string name, Parameter parameter)
        {
            Name = name;
            IsMethod = true;
            Parameter = parameter;
        }
    }
}
