/*
 * Declares an empty class, so it contributes no members or annotations.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
  public class ViewPayslipPaymentsEntityMetadata
  {
  }
}
