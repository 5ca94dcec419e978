/*
 * Declares an empty metadata class with no members or annotations.
 */
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
  public class EmployeeAEPostponementEntityMetadata
  {
  }
}
