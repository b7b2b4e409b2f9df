/*
 * Fixed message texts used as exception messages. In the visitors shown here, three of them are
 * passed to CustomSyntaxException, which adds its marker in front of them.
 */
namespace GenLib
{
    public static class ErrorType
    {
        public static readonly string DATA_OBJECT_NOT_FOUND = "Specified data object not found.";
        public static readonly string CONTROLLING_VARIABLE_FE_NOT_FOUND = "Controlling variable for foreach directive not found.";
        public static readonly string INCONSISTENT_TABLE = "Table for table foreach is not consistent.";
        public static readonly string FILE_NOT_FOUND = "File not found.";
        /// <summary>
        /// Raised when a method call is followed by a name that has no parentheses in a chain that
        /// starts with a call, or when an inner name of that chain is followed by a second name.
        /// </summary>
        public static readonly string FUNCTION_FOLLOWED_BY_NON_FUNCTION = "Function must be followed by function only.";
        /// <summary>
        /// Raised when the last segment of a chain that starts with a call is a bare name rather
        /// than a parenthesized call.
        /// </summary>
        public static readonly string OPAR_MISSING = "Parenthesis missing.";
        /// <summary>
        /// Raised by FormalVisitor when a formal node has neither an identifier nor a
        /// property-or-method child.
        /// </summary>
        public static readonly string INCONSISTENT_FORMAL_VISITOR = "Formal language construction is not valid.";
        public static readonly string DATETIME_VALUE_NOT_VALID = "Datetime value is not valid."; 
        public static readonly string DATETIME_FORMAT_NOT_VALID = "Datetime format is not valid.";
        public static readonly string CONTROLLING_VARIABLE_TFE_NOT_FOUND = "Controlling variable for tableforeach directive not found.";
        public static readonly string ATTRIBUTE_DOES_NOT_EXIST = "Attribute does not exist.";
        public static readonly string PROPERTY_DOES_NOT_EXIST = "Property does not exist.";
        public static readonly string VARIABLE_DOES_NOT_EXIST = "Variable does not exist.";
        public static readonly string METHOD_IS_NOT_ALLOWED = "Method is not allowed at this context.";
        public static readonly string METHOD_IS_EXPECTED = "Method is expected, but not found.";
        public static readonly string METHOD_IS_EXPECTED_CURRENT_DATE = "Current date method is expected, but not found.";
        public static readonly string METHOD_IS_EXPECTED_FORMAT_DATE = "Invalid format date method.";
        public static readonly string DATA_FILE_INVALID_STRUCTURE = "Data JSON file is invalid.";
    }
}
