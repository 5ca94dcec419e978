namespace PensionProviders.AppServices.Interfaces.Providers
{
  using System.Collections.Generic;
  using SDK.API.Interfaces;
  using SDK.API.Interfaces.Enumerations;

  /// <summary>
  /// Employee resulting from a PDX import
  /// </summary>
  public class EmployeeForPDXSummaryDTO : IDTO
  {
    /// <summary>
    /// Default cut-off of 30 characters for TruncatedPayrollId, which a caller can change through
    /// PayrollIdLength.
    /// </summary>
    private int _payrollIdLength = 30;

    /// <summary>
    /// Gets or sets a unique reference of the employee expressed as an integer
    /// </summary>
    public int Reference { get; set; }

    /// <summary>
    /// Gets or sets the surname
    /// </summary>
    public string Surname { get; set; }

    /// <summary>
    /// Gets or sets the forename
    /// </summary>
    public string Forename { get; set; }

    /// <summary>
    /// Gets or sets the title
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the initials
    /// </summary>
    public string Initials { get; set; }

    /// <summary>
    /// Gets or sets the unique reference used to identify this employee in the users payroll system
    /// </summary>
    public string PayrollId { get; set; }

    /// <summary>
    /// Gets or sets the period in which the employee is paid
    /// </summary>
    public EmployeePaymentPeriod PaymentPeriod { get; set; }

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

    /// <summary>
    /// Gets the fullname of the employee, based on the forename and surname
    /// </summary>
    public string FullName
    {
      // Null parts print as empty, so a missing forename gives " Smith" with a leading space.
      get { return string.Format("{0} {1}", this.Forename, this.Surname); }
    }

    /// <summary>
    /// Gets the truncated payrollId
    /// </summary>
    public string TruncatedPayrollId
    {
      get
      {
        // PayrollId must be set before this is read; a null value throws here.
        if (this.PayrollId.Length <= this.PayrollIdLength)
        {
          return this.PayrollId;
        }

        // For example, with a length of 30, a 35-character id keeps its first 30 characters. A
        // negative PayrollIdLength makes Substring throw.
        return this.PayrollId.Substring(0, this.PayrollIdLength);
      }
    }

    /// <summary>
    /// Gets or sets the PayrollIdLength
    /// </summary>
    public int PayrollIdLength
    {
      get => this._payrollIdLength;
      // The value is not validated; zero yields an empty string for any non-empty PayrollId.
      set => this._payrollIdLength = value;
    }
  }
}
