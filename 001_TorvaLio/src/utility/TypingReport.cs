namespace TorvaLio.utility
{
    /// <summary>
    /// The figures of the last typing result, held as shared static state. Each new result
    /// overwrites the previous one.
    /// </summary>
    public static class TypingReport
    {
        public static string Time
        {
            get; set;
        }

        public static string Speed
        {
            get; set;
        }

        public static string Completed
        {
            get; set;
        }

        public static int TotalWords
        {
            get; set;
        }

        public static double Accuracy
        {
            get; set;
        }

        public static int Backspace
        {
            get; set;
        }

        public static int TotalWordTyped { get; set; }
    }
}
