using GenLib.Entity;
using System;

namespace GenLib.Methods
{
    public static class MethodsLib
    {
        public static string MethodCurrentDate()
        {
            return DateTime.Now.ToString("dd.MM.yyyy");
        }

        public static string MethodFormatDate(string input, Parameter parameter)
        {
            DateTime date;
            if (!DateTime.TryParse(input, out date))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_VALUE_NOT_VALID);
            }

            if (parameter.ValueStr == null || parameter.ValueStr.Equals(""))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_FORMAT_NOT_VALID);
            }

            string format = parameter.ValueStr;

            if (!DateTime.TryParse(date.ToString(format), out date))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_FORMAT_NOT_VALID);
            }
            return date.ToString(format);
        }
    }
}
