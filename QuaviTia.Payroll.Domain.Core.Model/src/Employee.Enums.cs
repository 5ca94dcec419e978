namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <summary>
    /// NI NUmber Status
    /// </summary>
    public enum NiNumberStatus
    {
        /// <summary>
        /// Unknown is 0, so an unset or default value reads as Unknown.
        /// </summary>
        Unknown,
        Temporary,
        Permanent
    }
}
