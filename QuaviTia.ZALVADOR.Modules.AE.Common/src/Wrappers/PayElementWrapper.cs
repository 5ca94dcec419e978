/*
 * Wraps a selectable pay element DTO with its reference, description, element type and tax and NI
 * calculation settings. Only QualifyingEarnings raises a change notification when set; the other
 * properties are plain values.
 */
using System.Windows;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.View;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;
namespace AECommon.Wrappers
{
    public class PayElementWrapper : SelectableWrapperBase<PayElementDTO>
    {
        private bool _qualifyingEarnings;

        public PayElementWrapper(PayElementDTO dto)
            : base(dto)
        {
        }

        public int Reference { get; set; }
        public string Description { get; set; }

        public AppServicePayElementTypes PayElementType { get; set; }
        public AppServicePayElementCalculationType TaxCalculation { get; set; }
        public AppServicePayElementCalculationType NICalculation { get; set; }

        public bool QualifyingEarnings { get { return _qualifyingEarnings; } set { Set(() => QualifyingEarnings, ref _qualifyingEarnings, value); } }

        public bool BIKFlag { get; set; }

        public bool SupportsQualifyingEarnings { get; set; }

        /// <summary>
        /// Looks up the description text for the current PayElementType through
        /// EnumDescriptionHelper on every read rather than storing it, so it always follows the
        /// latest type value.
        /// </summary>
        public string PayElementTypeText
        {
            get
            {
                return Common.UI.Helpers.EnumDescriptionHelper.GetDescription(typeof(AppServicePayElementTypes), PayElementType);
            }
        }
    }
}
