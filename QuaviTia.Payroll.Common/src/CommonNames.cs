namespace QuaviTia.Payroll.Common
{
    /// <summary>
    /// Names that tell apart the entries of a person's e-mail, telephone and address lists, and
    /// the key of the processing date among a mapping's items.
    /// </summary>
    public static class CommonNames
    {
        public const string PersonalEmail = "PersonalEmail";
        public const string ElectronicPayslipsEmail = "ElectronicPayslipsEmail";
        public const string OnlineServiceEmail = "OnlineServiceEmail";
        public const string PersonalTelephone = "PersonalTelephone";
        public const string MobileTelephone = "MobileTelephone";
        public const string WorkTelephone = "WorkTelephone";
        public const string FirstBankAccountTelephone = "FirstBankAccountTelephone";
        public const string SecondBankAccountTelephone = "SecondBankAccountTelephone";
        public const string MainAddressName = "MainAddressName";
        public const string BankAddressName = "BankAddressName";
        public const string ProcessDate = "ProcessDate";
    }
}
