/*
 * An Exception subclass that carries parser syntax errors. SyntaxErrorListener builds the full
 * message, including line and column, so these constructors pass it to the base unchanged.
 */
using System;
using System.Runtime.Serialization;

namespace GenLib
{
    [Serializable]
    public class AntlrSyntaxException : Exception
    {
        public AntlrSyntaxException()
        {
        }

        public AntlrSyntaxException(string message) : base(message)
        {
        }

        public AntlrSyntaxException(string message, Exception inner) : base(message, inner)
        {
        }

        protected AntlrSyntaxException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
