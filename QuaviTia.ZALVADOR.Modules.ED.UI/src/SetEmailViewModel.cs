/*
 * Lets the user build an email address pattern from format-specifier fields grouped by category.
 * On first Initialise it loads the specifiers from the export documents service. The select
 * command inserts the selected field's name into the view's text box. Save sends the pattern and
 * the replace flag through the messenger, then closes the view.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Common.UI;
using Common.UI.Helpers;
using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using ED.UI.Wrappers;
using GalaSoft.MvvmLight.Command;
using System.Windows.Controls;
using System.Windows.Input;
using ExportDocuments.AppServices.Interfaces;
using UK.Payroll.Common.Theme;

namespace ED.UI
{
    public class SetEmailViewModel : PersistingViewModel
    {
        private readonly IExportDocumentsAppService _opService;
        private ICollection<OnlineReportsEmailFormatSpecifiersDTO> _formatSpecifiersDTO;

        private ICommand _selectCommand;
        private int _helpId = 10604;

        public SetEmailViewModel(
            INavigationService ns, IExportDocumentsAppService opService)
            : base(ns)
        {
            _opService = opService;

            Categories = new ObservableCollection<Category>();
        }

        public override void Initialise(Druid.MVVM.WPF.View.IView view)
        {
            base.Initialise(view);

            // Loads only while Categories is empty, so a second Initialise does not add the fields
            // twice.
            if (Categories != null && !Categories.Any())
            {
                _formatSpecifiersDTO = _opService.ManageEmployeeOperations.GetPayslipsEmailFormatSpecifiers().Data;
                foreach (var specifier in _formatSpecifiersDTO)
                {
                    // Categories are matched by name and created in the order they first appear.
                    // For example, specifiers (A,x), (B,y), (A,z) give A:[x,z] and B:[y].
                    var category = Categories.FirstOrDefault(c => c.Name == specifier.Category);
                    if (category == null)
                    {
                        category = new Category(specifier.Category);
                        Categories.Add(category);
                    }

                    category.Fields.Add(new Field(specifier.FormatSpecifier));
                }
            }
        }

        /// <summary>
        /// After the base has handled loading, every node of the available-fields tree is expanded.
        /// </summary>
        public override void ViewHasLoaded(Druid.MVVM.WPF.View.IView view)
        {
            base.ViewHasLoaded(view);
            (view as SetEmailView).AvailableFields.ExpandAll();
        }

        public string ModuleName =>
            ProductIdentifier.Instance.CakeHRLicensed == true ? ResourceHelper.GetString("CakeHRModuleName") : ResourceHelper.GetString("ModuleName");

        /// <summary>
        /// Gets or sets the categories of available email format fields.
        /// </summary>
        public ObservableCollection<Category> Categories { get; set; }

        /// <summary>
        /// Stores the user defined email address structure.
        /// </summary>
        public string EmailAddressStructure { get; set; }

        public bool ReplaceExistingEmail { get; set; }

        public int HelpId
        {
            get => _helpId;
            set
            {
                // The final true is MvvmLight's broadcast flag, so a property-changed message is
                // also sent.
                Set(() => HelpId, ref _helpId, value, true);
            }
        }

        public ICommand SelectCommand
        {
            get
            {
                // The command is created once. CanSelect returns true, so it stays enabled unless
                // a subclass overrides it.
                return _selectCommand ?? (_selectCommand = new RelayCommand(OnSelect, CanSelect));
            }
        }

        /// <summary>
        /// Determines whether a field can be selected.
        /// </summary>
        /// <returns>True if it can.</returns>
        protected virtual bool CanSelect()
        {
            return true;
        }

        protected virtual void OnSelect()
        {
            var view = View as SetEmailView;

            // Only a Field node is inserted. Selecting a Category node does nothing.
            if (view.AvailableFields.SelectedItem != null && view.AvailableFields.SelectedItem is Field)
            {
                var field = view.AvailableFields.SelectedItem as Field;
                var emailBox = view.EmailAddressStructure;
                emailBox.Text.Insert(emailBox.SelectionStart, field.Name);
                if (emailBox.SelectionLength > 0)
                {
                    // The new caret position is worked out before the selected text is replaced by
                    // the field name. It is the old caret plus the name length, and the selection
                    // is then cleared.
                    var currentPosition = emailBox.CaretIndex + field.Name.Length;
                    emailBox.SelectedText = field.Name;
                    emailBox.CaretIndex = currentPosition;
                    emailBox.SelectionLength = 0;
                    emailBox.Focus();
                }
                else
                {
                    if (emailBox.CaretIndex <= 0)
                    {
                        emailBox.Focus();
                    }

                    // For example, text "ab@c" with caret 2 and name "NN" becomes "abNN@c" with
                    // caret 4.
                    var currentPosition = emailBox.CaretIndex + field.Name.Length;
                    emailBox.Text = emailBox.Text.Insert(emailBox.CaretIndex, field.Name);
                    emailBox.CaretIndex = currentPosition;
                    emailBox.Focus();
                }
            }
        }

        protected override void OnSave()
        {
            // Busy and not cancellable while saving. The finally block restores both even if the
            // save throws.
            IsBusy = true;
            IsCancellable = false;
            try
            {
                base.OnSave();

                // Set the email address text box.
                MessengerInstance.Send(new SetEmailMessage(SetEmailMessageEnum.SetEmail, EmailAddressStructure, ReplaceExistingEmail));
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // The view is closed only when the save and the message did not throw.
            RequestCloseAction(r => { });
        }
    }
}
