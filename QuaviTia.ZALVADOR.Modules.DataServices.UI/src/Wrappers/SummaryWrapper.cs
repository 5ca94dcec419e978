using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Druid.MVVM.WPF.Helpers;
using PensionProviders.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// One row (an employee's event) of an export preview: the figures sent, the provider's own
    /// additional data items, editable in the grid, and the errors the provider found.
    /// </summary>
    public class SummaryWrapper : SelectableWrapperBase<Summary>
    {
        public SummaryWrapper(Summary dto, PreviewWrapper parentWrapper) : base(dto)
        {
            ParentWrapper = parentWrapper;
            AdditionalDataItems = (dto.AdditionalData ?? new Dictionary<string, object>())
                .ToDictionary(p => p.Key, p => new AdditionalItemWrapper(p.Key, p.Value));
            SummaryErrors = new ObservableCollection<SubmissionErrorWrapper>(
                (dto.ProviderValidationResults ?? new PensionProviders.AppServices.Interfaces.Providers.PDXProviderValidationResultDTO[0])
                .Select(r => new SubmissionErrorWrapper(r)));
            PreviewSummaryErrors = new ObservableCollection<SubmissionErrorWrapper>(
                (dto.ValidationResults ?? new PensionProviders.AppServices.Interfaces.Providers.PDXValidationResultDTO[0])
                .SelectMany(v => (v.FieldValidationResults ?? new PensionProviders.AppServices.Interfaces.Providers.PDXProviderValidationResultDTO[0])
                    .Select(r => new SubmissionErrorWrapper(r, v.FieldName))));
        }

        public PreviewWrapper ParentWrapper { get; }

        public int Reference { get; set; }

        public string FullName { get; set; }

        public string ProvidersReference { get; set; }

        public EmployeePaymentPeriod PaymentPeriod { get; set; }

        public string PaymentPeriodText => EnumHelper.GetEnumDescription(PaymentPeriod);

        public DateTime PayPeriodStart { get; set; }

        public string EventType { get; set; }

        public decimal? PensionableEarnings { get; set; }

        public decimal? EmployerContribution { get; set; }

        public decimal? MemberContribution { get; set; }

        /// <summary>Employee and employer contributions together; null when neither is given.</summary>
        public decimal? PensionTotal =>
            MemberContribution == null && EmployerContribution == null ? (decimal?)null : (MemberContribution ?? 0) + (EmployerContribution ?? 0);

        /// <summary>The additional data as saved back to the row (see AdditionalDataItems).</summary>
        public Dictionary<string, object> AdditionalData { get; set; }

        /// <summary>The provider's additional data items of the row, by name.</summary>
        public Dictionary<string, AdditionalItemWrapper> AdditionalDataItems { get; }

        /// <summary>The provider's results for the row as a whole.</summary>
        public ObservableCollection<SubmissionErrorWrapper> SummaryErrors { get; }

        /// <summary>The provider's results for single fields of the row.</summary>
        public ObservableCollection<SubmissionErrorWrapper> PreviewSummaryErrors { get; }
    }
}
