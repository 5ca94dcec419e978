/*
 * Declares an empty public class, EmployeePaymentEntityMetadata, with no fields, properties or
 * methods.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.ComponentModel.DataAnnotations;
using System.Runtime.CompilerServices;

namespace SDK.DomainServices
{
    public class EmployeePaymentEntityMetadata
    {
      
    }
}
