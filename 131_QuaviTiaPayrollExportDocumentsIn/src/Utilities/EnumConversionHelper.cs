using System.Runtime.CompilerServices;
using Common = QuaviTia.Payroll.Common;
using ESSClient.Model;

[assembly: InternalsVisibleTo("Infrastructure.WebServices.Tests")]
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Utilities
{
    internal static class EnumConversionHelper
    {
        /// <summary>
        /// Maps payroll service types onto the values the remote-employment request accepts.
        /// </summary>
        internal static RemoveEmploymentServiceRequest.ServiceEnum ToRemoveEmploymentRequestEnum(this Common.ServiceType value)
        {
            switch (value)
            {
                case Common.ServiceType.RTI:
                    return RemoveEmploymentServiceRequest.ServiceEnum.RTI;
                case Common.ServiceType.Pension:
                    return RemoveEmploymentServiceRequest.ServiceEnum.Pensions;
                case Common.ServiceType.Savings:
                    // Savings is sent as StudentLoans.
                    return RemoveEmploymentServiceRequest.ServiceEnum.StudentLoans;
                case Common.ServiceType.ClassOne:
                    return RemoveEmploymentServiceRequest.ServiceEnum.ClassOne;
                case Common.ServiceType.EHT:
                    return RemoveEmploymentServiceRequest.ServiceEnum.EHT;
                default:
                    // Any unlisted service type falls back to RTI instead of throwing.
                    return RemoveEmploymentServiceRequest.ServiceEnum.RTI;
            }
        }
    }
}
