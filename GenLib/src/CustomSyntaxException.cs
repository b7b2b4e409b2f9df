/*
 * An Exception subclass for syntax problems that the visitors detect in an already parsed tree.
 * Every constructor that takes a message puts a fixed marker before it, and the visitors pass in
 * ErrorType texts.
 */
using System;
using System.Runtime.Serialization;

namespace GenLib
{
    [Serializable]
    public class CustomSyntaxException : Exception
    {
        /// <summary>
        /// Prepended by the message constructors, so ErrorType.OPAR_MISSING is reported as this
        /// marker followed by the ErrorType text.
        /// </summary>
        private static readonly string SYNTAX_ERROR_TXT = "SYNTAX ERROR: ";

        public CustomSyntaxException()
        {
        }

        public CustomSyntaxException(string message)
            : base(SYNTAX_ERROR_TXT + message)
        {
        }

        public CustomSyntaxException(string message, Exception inner)
            : base(SYNTAX_ERROR_TXT + message, inner)
        {
        }

        protected CustomSyntaxException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
