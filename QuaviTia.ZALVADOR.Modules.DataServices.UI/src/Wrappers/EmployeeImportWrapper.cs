using System;
using System.Collections.Generic;
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace DataServices.UI.Wrappers
{
    /// <summary>
    /// A payroll employee matched (by payroll id) with a row the provider sent for import: the
    /// opt-out the row reports, the provider of the scheme it names and the most that may be
    /// refunded.
    /// </summary>
    public class EmployeeImportWrapper : SelectableWrapperBase<EmployeeDTO>
    {
        public EmployeeImportWrapper(EmployeeDTO dto, IEnumerable<PDXImportSummaryDTO> imports, IEnumerable<PDXSchemeDTO> syncedSchemes,
            IEnumerable<PensionProviders.AppServices.Interfaces.ProviderDTO> providers, IAppServiceAE aeService)
            : base(dto)
        {
            var import = imports?.FirstOrDefault(i => i.PayrollId == dto.PayrollId);
            if (import != null)
            {
                RequestType = import.RequestType;
                Filename = import.Filename;
                ProvidersReference = import.ProvidersReference;
                OptOutDate = import.EffectiveDate;
            }

            var scheme = syncedSchemes?.FirstOrDefault(s => s.ProvidersReference == ProvidersReference);
            if (scheme != null)
            {
                var provider = providers?.FirstOrDefault(p => p.name == scheme.Provider);
                PensionProvider = provider != null && !string.IsNullOrEmpty(provider.friendlyName) ? provider.friendlyName : scheme.Provider;
            }

            var refunds = aeService?.EmployeeOperations.GetMaxRefundAmounts(new PDXOptOutDTO { PayrollId = dto.PayrollId, ProviderReference = ProvidersReference });
            if (refunds != null && refunds.Validation.Succeeded && refunds.Data != null)
            {
                EmployeeRefundAmount = refunds.Data.MaxEmployeeRefund;
                EmployerRefundAmount = refunds.Data.MaxEmployerRefund;
                RefundContribution = refunds.Data.MaxEmployeeRefund > 0 || refunds.Data.MaxEmployerRefund > 0;
            }
        }

        public IClientIdentifier UID { get; set; }

        public int Reference { get; set; }

        public string FullName { get; set; }

        public string NINumber { get; set; }

        public string PayrollId { get; set; }

        public JobHolderStatus AEType { get; set; }

        public ImportExportRequestType RequestType { get; }

        /// <summary>The provider's file the row came from.</summary>
        public string Filename { get; }

        public string ProvidersReference { get; }

        /// <summary>The provider of the scheme the row names, as shown.</summary>
        public string PensionProvider { get; }

        /// <summary>When the provider received the opt-out.</summary>
        public DateTime OptOutDate { get; }

        public bool RefundContribution { get; }

        public double? EmployeeRefundAmount { get; }

        public double? EmployerRefundAmount { get; }
    }
}
