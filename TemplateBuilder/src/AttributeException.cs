using System;
using System.Runtime.Serialization;

namespace TemplateBuilder
{
    /// <summary>
    /// Exception informing about an invalid attribute or table of a node.
    /// </summary>
    [Serializable]
    public class AttributeException : Exception
    {
        public AttributeException()
        {
        }

        public AttributeException(String message) : base(message)
        {
        }

        public AttributeException(String message, Exception inner) : base(message, inner)
        {
        }

        protected AttributeException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
