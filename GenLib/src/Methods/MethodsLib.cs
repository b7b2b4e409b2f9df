using GenLib.Entity;
using System;
using System.Globalization;

namespace GenLib.Methods
{
    public static class MethodsLib
    {
        private const string CURRENT_DATE_FORMAT = "dd.MM.yyyy";

        public static string MethodCurrentDate()
        {
            return DateTime.Now.ToString(CURRENT_DATE_FORMAT);
        }

        public static string MethodFormatDate(string input, Parameter parameter)
        {
            DateTime date;
            // a date as currentDate writes it, else as the machine's culture reads it
            if (!DateTime.TryParseExact(input, CURRENT_DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                && !DateTime.TryParse(input, out date))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_VALUE_NOT_VALID);
            }

            if (parameter.ValueStr == null || parameter.ValueStr.Equals(""))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_FORMAT_NOT_VALID);
            }

            string format = parameter.ValueStr;

            // the formatted date must read back as a date where the format is the date pattern
            DateTimeFormatInfo formatInfo = (DateTimeFormatInfo)DateTimeFormatInfo.CurrentInfo.Clone();
            formatInfo.ShortDatePattern = format;
            if (!DateTime.TryParse(date.ToString(format), formatInfo, DateTimeStyles.None, out _))
            {
                throw new DateTimeFormatException(ErrorType.DATETIME_FORMAT_NOT_VALID);
            }
            return date.ToString(format);
        }
    }
}
