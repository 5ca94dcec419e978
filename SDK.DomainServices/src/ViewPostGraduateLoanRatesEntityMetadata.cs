/*
 * Declares an empty metadata class with only a parameterless constructor and no attributes.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class ViewPostGraduateLoanRatesEntityMetadata
    {
        public ViewPostGraduateLoanRatesEntityMetadata()
        {
        }
    }
}
