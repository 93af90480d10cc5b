using System.Globalization;

namespace MELDADEX.APP.Resources
{
    /// <summary>
    /// Texts of AppResource looked up by name, and the framework's standard messages (access
    /// denied, record not found, delete questions, invalid cell value).
    /// </summary>
    public static class ResAppText
    {
        /// <summary>The text with the name, or the name itself when there is none.</summary>
        public static string Text(string name)
        {
            return AppResource.GetString(name);
        }

        /// <summary>The text with the name, its {0}… places filled from args.</summary>
        public static string Text(string name, params object[] args)
        {
            string text = Text(name);
            return args == null || args.Length == 0 ? text : string.Format(CultureInfo.CurrentCulture, text, args);
        }

        public static string ErrorAccessDenied(string what)
        {
            return Text("RES_ERROR_ACCESS_DENIED", what);
        }

        public static string MessageNotFound()
        {
            return Text("RES_MESSAGE_NOT_FOUND");
        }

        public static string QuestionDeleteSingle()
        {
            return Text("RES_QUESTION_DELETE_SINGLE");
        }

        public static string QuestionDeleteMultiple(int count)
        {
            return Text("RES_QUESTION_DELETE_MULTIPLE", count);
        }

        public static string MessageInvalidCellValue()
        {
            return Text("RES_MESSAGE_INVALID_CELL_VALUE");
        }
    }
}
