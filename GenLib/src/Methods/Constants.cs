/*
 * Method names that ExecuteMethod matches against the parsed names in a variable chain.
 */
namespace GenLib.Methods{
    public static class Constants {
        public const string FORMAT_DATE = "formatDate";
        public const string CURRENT_DATE = "currentDate";
    }
}
