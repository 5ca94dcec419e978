public partial class PrintReportHandler
{
    /// <summary>
    /// The argument names the report; the payroll program prints it for the open company. True
    /// when it printed.
    /// </summary>
    private object HandleImpl(string name)
    {
        if (string.IsNullOrEmpty(name))
        {
            return false;
        }
        return PayrollNative.PrintReport(name) != 0;
    }
}
