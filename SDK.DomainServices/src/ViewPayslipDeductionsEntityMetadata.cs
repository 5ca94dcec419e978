using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    /// <summary>
    /// There are no comments for ViewPayslipDeductionsEntityMetadata in the schema.
    /// </summary>
    public class ViewPayslipDeductionsEntityMetadata
    {
        /// <summary>
        /// This class has no members, so it adds no validation attributes of its own.
        /// </summary>
        public ViewPayslipDeductionsEntityMetadata()
        {
        }
    }
}
