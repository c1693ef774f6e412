namespace MeetRegister.Data.Repositories
{
    /// <summary>
    /// Keeps a CSV value in one field: a value that holds a comma, a double quote or a line break
    /// is put in double quotes with its own quotes doubled; other values are left as they are.
    /// </summary>
    internal static class CsvField
    {
        private static readonly char[] NeedQuotes = { ',', '"', '\r', '\n' };

        public static string Quote(string value)
        {
            if (value == null || value.IndexOfAny(NeedQuotes) < 0)
                return value;

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
