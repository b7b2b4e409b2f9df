/*
 * Serializable exception for date and time formats that are not valid; each constructor just
 * forwards its arguments to Exception.
 */
using System;
using System.Runtime.Serialization;

namespace TemplateBuilder
{
    /// <summary>
    /// Exception informing about invalid date & time format.
    /// </summary>
    [Serializable]
    public class DateTimeFormatException : Exception
    {
        public DateTimeFormatException()
        {
        }

        public DateTimeFormatException(String message) : base(message)
        {
        }

        public DateTimeFormatException(String message, Exception inner) : base(message, inner)
        {
        }

        /// <summary>
        /// Called by the serializer when deserializing; without it, a serialized instance of this
        /// type could not be rebuilt.
        /// </summary>
        protected DateTimeFormatException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
