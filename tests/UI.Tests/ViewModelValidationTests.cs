/*
 * Checks, through one small view model, that ViewModelBase reports errors only after
 * EnableValidation, exposes them through IsValid and the IDataErrorInfo indexer, and clears them
 * once the value is mended. PaymentDate is validated by an IsPropertyValid override, while
 * Reference relies on a Required attribute that the base checks.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.ViewModel;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// The validation that the screens' view models and wrappers rest on: properties marked
    /// [MethodValidation] are checked through IsPropertyValid once validation is enabled, and the
    /// result reaches the view through IsValid and IDataErrorInfo.
    /// </summary>
    [TestClass]
    public class ViewModelValidationTests
    {
        private class PaymentGroupViewModel : ViewModelBase
        {
            private string _paymentDate;
            private string _reference;

            [MethodValidation]
            public string PaymentDate
            {
                get => _paymentDate;
                // Set is used so the base sees the change and validation runs again.
                set => Set(nameof(PaymentDate), ref _paymentDate, value);
            }

            [Required(ErrorMessage = "A reference is required")]
            public string Reference
            {
                get => _reference;
                set => Set(nameof(Reference), ref _reference, value);
            }

            /// <summary>
            /// Only an empty or null PaymentDate is handled here; every other case falls to the
            /// base, which the second test shows enforces data annotations such as Required.
            /// </summary>
            public override string IsPropertyValid(string propertyName)
            {
                if (propertyName == nameof(PaymentDate) && string.IsNullOrEmpty(PaymentDate))
                {
                    return "A payment date is required for this group";
                }
                return base.IsPropertyValid(propertyName);
            }
        }

        [TestMethod]
        public void Invalid_values_are_reported_only_once_validation_is_enabled_and_clear_when_mended()
        {
            // Reference is filled first so its Required rule cannot make IsValid false, which
            // leaves PaymentDate as the only thing under test.
            var viewModel = new PaymentGroupViewModel { Reference = "R1" };
            IDataErrorInfo errors = viewModel;

            viewModel.PaymentDate = string.Empty;
            Assert.IsTrue(viewModel.IsValid, "validation is off until enabled");
            // No error is reported as an empty string, not null.
            Assert.AreEqual(string.Empty, errors[nameof(PaymentGroupViewModel.PaymentDate)]);

            viewModel.EnableValidation(true);
            Assert.IsFalse(viewModel.IsValid);
            Assert.AreEqual("A payment date is required for this group", errors[nameof(PaymentGroupViewModel.PaymentDate)]);

            viewModel.PaymentDate = "05/04/2024";
            Assert.IsTrue(viewModel.IsValid);
            Assert.AreEqual(string.Empty, errors[nameof(PaymentGroupViewModel.PaymentDate)]);
        }

        [TestMethod]
        public void Data_annotation_attributes_are_checked_by_the_base_validation()
        {
            // Both values start valid, so the Reference change is the only cause of the error that
            // follows.
            var viewModel = new PaymentGroupViewModel { PaymentDate = "05/04/2024", Reference = "R1" };
            viewModel.EnableValidation();

            viewModel.Reference = string.Empty;

            Assert.IsFalse(viewModel.IsValid);
            Assert.AreEqual("A reference is required", ((IDataErrorInfo)viewModel)[nameof(PaymentGroupViewModel.Reference)]);
        }
    }
}
