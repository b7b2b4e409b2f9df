/*
 * Root of parsed elements, giving each one a source span through ElementRange.
 */
namespace GenLib.Entity
{
    public abstract class Base
    {
        public ElementRange ElementRange { get; set; }
    }
}
