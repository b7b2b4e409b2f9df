/*
 * Serializable exception for tree nodes that do not validly represent the loaded JSON metadata;
 * all constructors pass their arguments straight to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace TemplateBuilder
{
    /// <summary>
    /// Exception informing about invalid node representing JSON ina treeview.
    /// </summary>
    [Serializable]
    public class NodeObjectException : Exception
    {
        public NodeObjectException()
        {
        }

        public NodeObjectException(String message) : base(message)
        {
        }

        public NodeObjectException(String message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Deserialization constructor; the base class restores the message and inner exception
        /// from info.
        /// </summary>
        protected NodeObjectException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
