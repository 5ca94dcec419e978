/*
 * A named selectable string, built on SelectableObject<string>, that also records whether the
 * group's pay frequency maps to a tax period.
 */
using System;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace AECommon.Wrappers
{
    public class PaymentGroupWrapper : SelectableObject<string>
    {
        /// <summary>
        /// Lets the base create a new Guid for the id; the second constructor keeps a
        /// caller-supplied id instead.
        /// </summary>
        public PaymentGroupWrapper(string value, Action<SelectableObject<string>> selectionChangedAction = null, Func<SelectableObject<string>, string> validationFunc = null) : base(value, selectionChangedAction, validationFunc)
        {
        }

        public PaymentGroupWrapper(Guid id, string value, Action<SelectableObject<string>> selectionChangedAction = null, Func<SelectableObject<string>, string> validationFunc = null) : base(id, value, selectionChangedAction, validationFunc)
        {
        }

        /// <summary>
        /// Null until set; changes are announced through Set.
        /// </summary>
        public bool? MapPayFrequencyToTaxPeriod
        {
            get
            {
                return _mapPayFreqencyToTaxPeriod;
            }
            set
            {
                Set(() => MapPayFrequencyToTaxPeriod, ref _mapPayFreqencyToTaxPeriod, value);
            }
        }

        private bool? _mapPayFreqencyToTaxPeriod;
    }
}
