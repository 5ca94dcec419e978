/*
 * Declares an empty class with no members in this namespace.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentTypeEntityMetadata
    {
    }
}
