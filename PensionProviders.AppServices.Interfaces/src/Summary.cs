namespace PensionProviders.AppServices.Interfaces
{
  using System;
  using System.Collections.Generic;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Summary class holds the result of the Preview request for each file
  /// </summary>
  public class Summary : IDTO
  {
    /// <summary>
    /// Gets or sets the Reference
    /// </summary>
    public int Reference { get; set; }

    /// <summary>
    /// Gets or sets the FullName
    /// </summary>
    public string FullName { get; set; }

    /// <summary>
    /// Gets or sets the FileName
    /// </summary>
    public string FileName { get; set; }

    /// <summary>
    /// Gets or sets the PaymentPeriod
    /// </summary>
    public EmployeePaymentPeriod PaymentPeriod { get; set; }

    /// <summary>
    /// Gets or sets the ProvidersReference
    /// </summary>
    public string ProvidersReference { get; set; }

    /// <summary>
    /// Gets or sets the PayrollId
    /// </summary>
    public string PayrollId { get; set; }

    /// <summary>
    /// Gets or sets the PayPeriodStart
    /// </summary>
    public DateTime PayPeriodStart { get; set; }

    /// <summary>
    /// Gets or sets the EventType
    /// </summary>
    public string EventType { get; set; }

    /// <summary>
    /// Gets or sets the DateOfBirth
    /// </summary>
    public DateTime DateOfBirth { get; set; }

    /// <summary>
    /// Gets or sets the ActiveMembershipAchieved
    /// </summary>
    public DateTime ActiveMembershipAchieved { get; set; }

    /// <summary>
    /// Gets or sets the EnrolmentType
    /// </summary>
    public int EnrolmentType { get; set; }

    /// <summary>
    /// Gets or sets the PensionableEarnings
    /// </summary>
    public decimal? PensionableEarnings { get; set; }

    /// <summary>
    /// Gets or sets the EmployerContribution
    /// </summary>
    public decimal? EmployerContribution { get; set; }

    /// <summary>
    /// Gets or sets the MemberContribution
    /// </summary>
    public decimal? MemberContribution { get; set; }

    /// <summary>
    /// Gets or sets the PensionableEarningsAdjust
    /// </summary>
    public decimal? PensionableEarningsAdjust { get; set; }

    /// <summary>
    /// Gets or sets the EmployerContributionAdjust
    /// </summary>
    public decimal? EmployerContributionAdjust { get; set; }

    /// <summary>
    /// Gets or sets the MemberContributionAdjust
    /// </summary>
    public decimal? MemberContributionAdjust { get; set; }

    /// <summary>
    /// Gets or sets the ExportId
    /// </summary>
    public int ExportId { get; set; }

    /// <summary>
    /// Gets or sets the AdditionalData
    /// </summary>
    public Dictionary<string, object> AdditionalData { get; set; }

    /// <summary>
    /// Gets or sets the export validation errors for payroll employee record
    /// </summary>
    public Providers.PDXValidationResultDTO[] ValidationResults { get; set; }

    /// <summary>
    /// Gets or sets the provider specific export validation errors for payroll employee record
    /// </summary>
    public Providers.PDXProviderValidationResultDTO[] ProviderValidationResults { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether to export as a log entry
    /// </summary>
    public bool? LogEntry { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether an opt-out notice should be issued concerning this record
    /// </summary>
    public bool? OptOutNotice { get; set; }

    /// <summary>
    /// Gets or sets the reduced payment reason
    /// </summary>
    public string ReducedPaymentReason { get; set; }

    /// <summary>
    /// Gets or sets the state
    /// </summary>
    public ImportExportStateType State { get; set; }

    /// <summary>
    /// Format readable string for class instance
    /// </summary>
    /// <returns>Formated string for class instance</returns>
    public override string ToString()
    {
      // Either part can be null and then prints as empty, for example "E001 " when EventType is
      // unset.
      return string.Format("{0} {1}", this.PayrollId, this.EventType);
    }

    /// <summary>
    /// Retrieves description of an event
    /// </summary>
    /// <param name="provider">Name of provider that handle event</param>
    /// <returns>Event description</returns>
    public string Description(string provider)
    {
      // The provider comes from the caller, not from this record, so the same summary can be
      // described for different providers.
      return string.Format("{0} {1}", provider, this.EventType);
    }

    /// <summary>
    /// Gets value of additional data
    /// </summary>
    /// <param name="key">Key for additional data value</param>
    /// <typeparam name="T">Type for return value</typeparam>
    /// <returns>Additional data value</returns>
    public T AdditionalDataValue<T>(string key) where T : class
    {
      // A missing dictionary or a missing key both give null, so null cannot tell "absent" from a
      // stored null value.
      if (this.AdditionalData != null && this.AdditionalData.ContainsKey(key))
      {
        // A direct cast: a stored value that is not a T throws InvalidCastException instead of
        // returning null.
        return (T)this.AdditionalData[key];
      }

      // T is restricted to reference types so that null is a valid "not found" result.
      return null;
    }

    /// <summary>
    /// Gets or sets the UID
    /// </summary>
    public IClientIdentifier UID { get; set; }

    /// <summary>
    /// Gets or sets the Parent
    /// </summary>
    public IClientIdentifier Parent { get; set; }

    /// <summary>
    /// Gets or sets the Validators
    /// </summary>
    public ICollection<IPropertyValidator> Validators { get; set; }
  }
}
