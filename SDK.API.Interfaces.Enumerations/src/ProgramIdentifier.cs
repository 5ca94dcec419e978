namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// The product that launched the shared screens; they show or hide their product-specific parts by it.
    /// </summary>
    public enum ProgramIdentifier
    {
        Payroll,
        Accounts,
        Sage50,
        IPayroll,
        INSTANT,
        InstantExit,
        FuturePipelines,
        Ephesoft,
        GoldAE,
        AEBundled,
        Savings,
        AutoEnrolmentOB,
        SmallBusinessAE
    }
}
