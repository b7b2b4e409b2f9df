/*
 * Produces the current-date mark, optionally followed by a formatDate call. An empty parameter
 * gives ${currentDate()}, and "dd.MM.yyyy" gives ${currentDate().formatDate("dd.MM.yyyy")}. The
 * format is validated by NodeObjectFormatDateMethod only when the mark is built, so an invalid
 * format throws from ToString, not from the constructor.
 */
using System;
using TemplateBuilder.Model.Entities.NodeObjects.Methods;

namespace TemplateBuilder.Model.Entities.GeneralObjects.GeneralObjectMethods
{
    public class GeneralObjectCurrentDateMethod
    {
        private static readonly string CURRENT_DATE_MARK = "currentDate()";

        private string parameter;

        private string Parameter
        {
            get
            {
                return parameter;
            }

            set
            {
                parameter = value;
            }
        }

        private string TemplateMark
        {
            get
            {
                string tempMark = CURRENT_DATE_MARK;
                // Parameter must not be null, since Equals is called on it; the parameterless
                // constructor supplies string.Empty.
                if (!Parameter.Equals(string.Empty))
                {
                    NodeObjectFormatDateMethod formatDateMethod = new NodeObjectFormatDateMethod(Parameter);
                    tempMark += formatDateMethod.ToString();
                }
                return tempMark;
            }
        }

        public GeneralObjectCurrentDateMethod() : this(string.Empty) { }
        public GeneralObjectCurrentDateMethod(string parameter)
        {
            Parameter = parameter;
        }

        private string SetSpecialCharsToMark(string mark)
        {
            return "${" + mark + "}";
        }

        public override string ToString()
        {
            return SetSpecialCharsToMark(TemplateMark);
        }
    }
}
