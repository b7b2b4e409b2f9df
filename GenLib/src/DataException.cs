/*
 * An Exception subclass whose constructors hand the message and inner exception straight to the
 * base class, with no prefix added.
 */
using System;
using System.Runtime.Serialization;

namespace GenLib
{
    [Serializable]
    public class DataException : Exception
    {
        public DataException()
        { }

        public DataException(string message)
            : base(message)
        { }

        public DataException(string message, Exception inner) : base(message, inner)
        { }

        protected DataException(SerializationInfo info, StreamingContext context) : base(info, context)
        { }
    }
}
