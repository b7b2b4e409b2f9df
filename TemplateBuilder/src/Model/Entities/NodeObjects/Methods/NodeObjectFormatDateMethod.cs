/*
 * A formatDate call appended to a mark, such as .formatDate("dd.MM.yyyy"). The format is checked
 * in the setter, so an instance only ever holds a format that passed IsParameterValid. A rejected
 * format throws DateTimeFormatException, and its message includes the entered text.
 */
using System;
using System.Globalization;

namespace TemplateBuilder.Model.Entities.NodeObjects.Methods
{
    public class NodeObjectFormatDateMethod : NodeObjectMethod
    {
        private string parameter;

        private string Parameter
        {
            get
            {
                return parameter;
            }

            set
            {
                if (IsParameterValid(value))
                    parameter = value;
                else
                    throw new DateTimeFormatException(ErrorType.DATETIME_FORMAT_NOT_VALID + " Entered format: " + value);
            }
        }

        public NodeObjectFormatDateMethod(string parameter)
        {
            Parameter = parameter;
            MethodType = ENodeObjectMethodType.FormatDate;
        }

        public override string ToString()
        {
            return ".formatDate(\"" + Parameter + "\")";
        }

        /// <summary>
        /// An empty string fails at once; a null parameter throws at Equals. Otherwise the current
        /// time is formatted with the pattern, and the text must parse back as a date.
        /// </summary>
        private bool IsParameterValid(string parameter)
        {
            if (parameter.Equals(string.Empty))
                return false;
            DateTime currentDateTime = DateTime.Now;
            // the formatted date must read back as a date where the format is the date pattern
            DateTimeFormatInfo formatInfo = (DateTimeFormatInfo)DateTimeFormatInfo.CurrentInfo.Clone();
            formatInfo.ShortDatePattern = parameter;
            // TryParse overwrites currentDateTime, which is not used afterwards; only the success
            // flag matters.
            if (!DateTime.TryParse(currentDateTime.ToString(parameter), formatInfo, DateTimeStyles.None, out currentDateTime))
                return false;
            return true;
        }
    }
}
