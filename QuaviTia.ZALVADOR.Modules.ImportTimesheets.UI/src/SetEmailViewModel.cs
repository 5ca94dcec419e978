/*
 * Drives a dialog where the user builds an email address pattern from format-specifier fields.
 * Initialise fetches the payslip email format specifiers from the export documents service and
 * groups them into Categories by their Category value. Once the view has loaded, the
 * AvailableFields tree is expanded. SelectCommand inserts the selected Field's name into the
 * EmailAddressStructure text box, and saving sends the pattern and the ReplaceExistingEmail flag
 * in a SetEmailMessage before closing the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

using Common.UI.ViewModel;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;

using ImportTimesheets.UI.Wrappers;
using ImportTimesheets.AppServices.Interfaces;
using ExportDocuments.AppServices.Interfaces;

using GalaSoft.MvvmLight.Command;
using System.Windows.Controls;

namespace ImportTimesheets.UI
{
    public class SetEmailViewModel : PersistingViewModel
    {
        private readonly IImportTimesheetsAppService _opService;
        private readonly IExportDocumentsAppService _exportDocumentsService;
        /// <summary>
        /// Holds the specifiers from the last load; only Initialise assigns it.
        /// </summary>
        private ICollection<OnlineReportsEmailFormatSpecifiersDTO> _formatSpecifiersDTO;
        private ICommand _selectCommand;

        public SetEmailViewModel(INavigationService ns, IImportTimesheetsAppService opService, IExportDocumentsAppService exportDocumentsService)
            : base(ns)
        {
            _opService = opService;
            _exportDocumentsService = exportDocumentsService;

            Categories = new ObservableCollection<Category>();
        }

        public override void Initialise(IView view)
        {
            base.Initialise(view);

            // Categories is loaded only while it is empty, so a second Initialise call adds no
            // duplicate fields.
            if (Categories != null && !Categories.Any())
            {
                _formatSpecifiersDTO = _exportDocumentsService.ManageEmployeeOperations.GetPayslipsEmailFormatSpecifiers().Data;
                foreach (OnlineReportsEmailFormatSpecifiersDTO specifier in _formatSpecifiersDTO)
                {
                    // Specifiers that share a category name go under one Category node. For
                    // example, two specifiers with Category "Employee" give one node holding two
                    // Fields, added in the order the service returned them.
                    Category category = Categories.FirstOrDefault(c => c.Name == specifier.Category);
                    if (category == null)
                    {
                        category = new Category(specifier.Category);
                        Categories.Add(category);
                    }

                    category.Fields.Add(new Field(specifier.FormatSpecifier));
                }
            }
        }

        public override void ViewHasLoaded(IView view)
        {
            base.ViewHasLoaded(view);

            // The view must be a SetEmailView, because AvailableFields is read from it.
            SetEmailView setEmailView = view as SetEmailView;
            setEmailView.AvailableFields.ExpandAll();
        }

        public ObservableCollection<Category> Categories { get; set; }
        public String EmailAddressStructure { get; set; }
        public bool ReplaceExistingEmail { get; set; }
        public System.Windows.Input.ICommand SelectCommand
        {
            get
            {
                // The command is built on first access and then reused. CanSelect always returns
                // true, so the command is always enabled.
                if (_selectCommand == null)
                {
                    _selectCommand = new RelayCommand(OnSelect, CanSelect);
                }
                return _selectCommand;
            }
        }

        protected virtual bool CanSelect()
        {
            return true;
        }

        protected virtual void OnSelect()
        {
            SetEmailView setEmailView = View as SetEmailView;
            // Only Field items are inserted; selecting a Category node does nothing.
            if (setEmailView.AvailableFields.SelectedItem != null && setEmailView.AvailableFields.SelectedItem is Field)
            {
                Field field = setEmailView.AvailableFields.SelectedItem as Field;
                TextBox textBox = setEmailView.EmailAddressStructure;
                textBox.Text.Insert(textBox.SelectionStart, field.Name);
                // When text is selected, the field name replaces the selected text, and the caret
                // and focus are moved to the box.
                if (textBox.SelectionLength > 0)
                {
                    int location = textBox.CaretIndex + field.Name.Length;
                    textBox.SelectedText = field.Name;
                    textBox.CaretIndex = location;
                    textBox.SelectionLength = 0;
                    textBox.Focus();
                    return;
                }
                if (textBox.CaretIndex <= 0)
                {
                    textBox.Focus();
                }
                // With no selection, the name is inserted at the caret and the caret moves past
                // it: a caret at 4 and a name of length 6 leave the caret at 10.
                int newLocation = textBox.CaretIndex + field.Name.Length;
                textBox.Text = textBox.Text.Insert(textBox.CaretIndex, field.Name);
                textBox.CaretIndex = newLocation;
                textBox.Focus();
            }
        }

        /// <summary>
        /// The dialog is marked busy and not cancellable while saving. The finally block restores
        /// both flags even if base.OnSave or the send throws.
        /// </summary>
        protected override void OnSave()
        {
            IsBusy = true;
            IsCancellable = false;

            try
            {
                base.OnSave();
                // The pattern and the flag reach any receivers registered on the messenger for
                // SetEmailMessage.
                MessengerInstance.Send(new SetEmailMessage(SetEmailMessageEnum.SetEmail, EmailAddressStructure, ReplaceExistingEmail));
            }
            catch
            {
                throw;
            }
            finally
            {
                IsBusy = false;
                IsCancellable = true;
            }

            // Reached only when no exception escaped the try, so a failed save leaves the window
            // open.
            RequestCloseAction.Invoke(r => { });
        }
    }
}
