namespace SelneRia.POS.Data.Common
{
    /// <summary>
    /// The CustomStatus numbers a record's validation reports with its message: which field the
    /// message is about.
    /// </summary>
    public static class CustomStatus
    {
        public const int FIELD_CODE = 0;
        public const int FIELD_DESCRIPTION = 1;
        public const int StatusError = 2;
    }
}
