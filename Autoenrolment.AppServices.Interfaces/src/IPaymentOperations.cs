namespace Autoenrolment.AppServices.Interfaces
{
  using System;
  using System.ComponentModel;
  using Autoenrolment.AppServices.Interfaces.DTOs;
  using SDK.API.Interfaces;

  /// <summary>
  /// Operations to calculate payment details.
  /// </summary>
  [Description("Payment Operations")]
  public interface IPaymentOperations
  {
    /// <summary>
    /// Retrieves the process date for this period based off of the last pay date and default payroll period.
    /// </summary>
    /// <returns>DateTime indicating the process date.</returns>
    IResult<DateTime?> GetProcessDate();

    /// <summary>
    /// Calculates the payment tax date based on a given date.
    /// </summary>
    /// <param name="dateTime">Either process date or payroll date. Normally processDate.</param>
    /// <returns>The calculated payment tax date.</returns>
    IResult<TaxDateDTO> TaxDate(DateTime dateTime);

    /// <summary>
    /// Get the year end date.
    /// </summary>
    /// <returns>The designated pension tax year end date.</returns>
    IResult<DateTime?> GetYearEndDate();
  }
}
