namespace SDK.DomainServices
{
    /// <summary>
    /// Ids of validation results that callers can recognise, in the 50xx range that the entity
    /// validators number their rules in.
    /// </summary>
    public enum ValidationResultIds
    {
        InvalidSortCode = 5056,
        InvalidBankAccount = 5057,
        InvalidEmailFormat = 5058,
        ElectronicPaySlipAgreementDateRequired = 5059,
        InvalidTaxCode = 5060,
        PreviousSSPInformationEntityInvalidStartOfPIW = 5061,
        PreviousSSPInformationEntityStartOfPIWLessThanEndOfPIW = 5062
    }
}
