/*
 * Ways an employee is paid; BACS is 0 and also the DefaultValue, so an unset value reads as BACS.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  [DefaultValue(EmployeePaymentMethod.BACS)]
  public enum EmployeePaymentMethod
  {
    [Description("BACS")]
    BACS,
    [Description("Cash")]
    Cash,
    [Description("Cheque")]
    Cheque,
    [Description("Credit Transfer")]
    CreditTransfer    
  }
}
