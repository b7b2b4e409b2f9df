/*
 * An Exception subclass with the standard four constructors, each forwarding to Exception
 * unchanged. The protected one rebuilds an instance from SerializationInfo during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace GenLib
{
    [Serializable]
    public class DateTimeFormatException : Exception
    {
        public DateTimeFormatException()
        {
        }

        public DateTimeFormatException(string message) : base(message)
        {
        }

        public DateTimeFormatException(string message, Exception inner) : base(message, inner)
        {
        }

        protected DateTimeFormatException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
