/*
 * Extension method that maps the shared ServiceType enum onto the ESS remove-employment request's
 * service enum. The assembly attribute makes these internal members visible to the test project.
 */
using System.Runtime.CompilerServices;
using Common = QuaviTia.Payroll.Common;
using ESSClient.Model;

[assembly: InternalsVisibleTo("Infrastructure.WebServices.Tests")]
namespace QuaviTia.Payroll.ExportDocuments.Infrastructure.WebServices.Utilities
{
    internal static class EnumConversionHelper
    {
        internal static RemoveEmploymentServiceRequest.ServiceEnum ToRemoveEmploymentRequestEnum(this Common.ServiceType value)
        {
            switch (value)
            {
                case Common.ServiceType.Documents:
                    // Documents is the only type with an explicit mapping.
                    return RemoveEmploymentServiceRequest.ServiceEnum.P60;
                default:
                    // Any unlisted service type falls back to the first service instead of
                    // throwing.
                    return RemoveEmploymentServiceRequest.ServiceEnum.CONTRACTOR;
            }
        }
    }
}
