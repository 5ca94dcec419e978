namespace CompareReports
{
    internal static class Program
    {
        /// <summary>
        /// Verifies the reports and compares them with the benchmarks, as the arguments say.
        /// </summary>
        private static void Main(string[] args)
        {
            new SilentRunner().Run(args);
        }
    }
}
