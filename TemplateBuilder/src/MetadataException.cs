/*
 * Gives the usual exception constructors, including the protected one that a [Serializable]
 * exception needs for deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace TemplateBuilder
{
    /// <summary>
    /// Exception informing about invalid metadata JSON.
    /// </summary>
    [Serializable]
    public class MetadataException : Exception
    {
        public MetadataException()
        {
        }

        public MetadataException(String message) : base(message)
        {
        }

        public MetadataException(String message, Exception inner) : base(message, inner)
        {
        }

        protected MetadataException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
