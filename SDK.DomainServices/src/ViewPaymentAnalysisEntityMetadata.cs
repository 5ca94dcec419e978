/*
 * Declares an empty metadata class with no members or attributes.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewPaymentAnalysisEntityMetadata
    {
    }
}
