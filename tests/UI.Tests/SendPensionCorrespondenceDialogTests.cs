using System.Collections.Generic;
using AE.UI.ViewModels;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace UI.Tests
{
    /// <summary>
    /// The pension letters dialog's two delivery choices read one field, so a change to either is
    /// announced under both names.
    /// </summary>
    [TestClass]
    public class SendPensionCorrespondenceDialogTests
    {
        [TestMethod]
        public void Choosing_print_announces_both_delivery_choices()
        {
            var viewModel = new SendPensionCorrespondenceDialogViewModel(null, null, null, null, null);
            var changed = new List<string>();
            viewModel.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            viewModel.PrintCorrespondence = true;

            CollectionAssert.Contains(changed, nameof(viewModel.PrintCorrespondence));
            CollectionAssert.Contains(changed, nameof(viewModel.EmailCorrespondence));
        }
    }
}
