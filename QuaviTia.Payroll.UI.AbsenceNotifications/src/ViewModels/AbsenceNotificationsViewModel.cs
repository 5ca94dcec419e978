/*
 * Backs a window that lists one employee's absence notifications: navigation supplies the
 * parameters, a lazily built API client loads the absences, and they are wrapped in a
 * QueryableCollectionView (Qcv) that the grid, counts and exports read. Two property listeners
 * watch the items. IsSelected changes recompute the counts and the print and delete flags, and
 * IsActioned changes build a pending list that is sent to the server when the window closes.
 * Delete asks for confirmation, calls the server, and removes items locally only if the server
 * succeeded, then rebuilds Qcv and its listeners. Print exports the selected rows, or all rows
 * when none are selected, to a PDF for a preview dialog, along with CSV and Excel exports created
 * as tasks. UIParameters must be set by OnNavigatedTo before Api can build a client, and every
 * load or delete replaces Absences before calling CreateQueryableAbsenceCollection.
 */
using Prism.Commands;
using Prism.Regions;
using QuaviTia.Payroll.Absence.Presentation;
using QuaviTia.Payroll.Absence.Presentation.Dto;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.UI.AbsenceNotifications.Views;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Diagrams.Core;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Spreadsheet.Model;
using DialogParameters = Prism.Services.Dialogs.DialogParameters;
using PdfFormatProvider = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.PdfFormatProvider;

namespace QuaviTia.Payroll.UI.AbsenceNotifications.ViewModels
{
    using QuaviTia.Payroll.Absence.Presentation.Dto;
    using QuaviTia.Payroll.UI.Common.ViewModels;

    /// <summary>
    /// Prism calls OnNavigatedTo with the parameters for each navigation, and Dispose releases the
    /// API client through the Api setter.
    /// </summary>
    internal class AbsenceNotificationsViewModel : CommonViewModel, INavigationAware
    {
        #region Members

        /// <summary>
        /// Shows both the error dialog after a failed save and the PDF print-preview dialog.
        /// </summary>
        private readonly SageDialogService _dialogService;

        /// <summary>
        /// Its answer decides whether a delete goes ahead; a false result returns before any API
        /// call.
        /// </summary>
        private readonly IConfirmationDialog _confirmationDialog;

        private string busyText;

        private string gridText;

        /// <summary>
        /// Initialize overwrites this value, and OnNavigatedTo replaces it again once the
        /// employee's name is known.
        /// </summary>
        private string dynamicWindowTitle = "Absence Notifications - Default";

        private ObservableCollection<AbsenceWrapper> absences;

        /// <summary>
        /// Filled on demand by the Api getter and disposed by the Api setter whenever it is
        /// replaced or cleared.
        /// </summary>
        private IPayrollApi api;
        private DelegateCommand<string> helpHyperlinkCommand;

        private bool isBusy;

        private int selectedAbsencesCount;

        private int totalAbsenceCount;

        /// <summary>
        /// Pending IsActioned changes, keyed by the absence id in "B" format, which puts the GUID
        /// in braces. An entry is added on the first toggle and removed on the second, so an item
        /// toggled back to its original state is not sent.
        /// </summary>
        private readonly List<AbsenceActionDto> actionedAbsences;

        #endregion

        #region Instance Methods

        /// <summary>
        /// Initialize runs last, after the services and the pending list are assigned. Absences is
        /// still null at that point, so its CreateQueryableAbsenceCollection call does nothing.
        /// </summary>
        public AbsenceNotificationsViewModel(SageDialogService dialogService, IConfirmationDialog confirmationDialog)
        {
            this._disposed = false;
            this.IsBusy = false;

            this._dialogService = dialogService;

            this.actionedAbsences = new List<AbsenceActionDto>();

            this._confirmationDialog = confirmationDialog;

            this.Initialize();
        }

        public AbsenceNotificationsViewModel()
        {
            Initialize();
        }


        public OcPropertyChangedListener<AbsenceWrapper> SelectedListener { get; set; }
        public OcPropertyChangedListener<AbsenceWrapper> ActionedListener { get; set; }

        /// <summary>
        /// Built fresh from Qcv on each read and passed to DeleteAbsences. Returns an empty list
        /// before the first Qcv exists.
        /// </summary>
        public IList<Guid> SelectedAbsenceIds
        {
            get
            {
                if (this.Qcv != null)
                {
                    return this.Qcv.OfType<AbsenceWrapper>().Where(e => e.IsSelected).Select(e => e.Absence.Id).ToList();
                }
                return new List<Guid>();
            }
        }

        /// <summary>
        /// All() is true for an empty sequence, so a loaded list with no rows reports all selected.
        /// The setter writes each item, and each write raises IsSelected through SelectedListener,
        /// which triggers a full recount per item.
        /// </summary>
        public bool AreAllSelected
        {
            get
            {
                if (this.Qcv != null)
                {
                    return this.Qcv.OfType<AbsenceWrapper>().All(e => e.IsSelected == true);
                }

                return false;
            }

            set
            {
                this.Qcv.OfType<AbsenceWrapper>().ForEach(e =>
                {
                    e.IsSelected = value;
                });
            }
        }

        public string BusyText
        {
            get { return this.busyText; }
            set { this.SetProperty(ref this.busyText, value, "BusyText"); }
        }

        public string GridText
        {
            get { return this.gridText; }
            set { this.SetProperty(ref this.gridText, value, "GridText"); }
        }

        /// <summary>
        /// Becomes true once at least one row is selected. OnAbsenceChanged raises it, because it
        /// has no setter of its own.
        /// </summary>
        public bool CanPrint
        {
            get
            {
                if (this.SelectedAbsencesCount > 0)
                {
                    return true;
                }

                return false;
            }
        }

        public ICommand CloseCommand { get; set; }

        public ICommand DeleteRecordCommand { get; set; }

        /// <summary>
        /// The setter stores the reference and raises only NoAbsences. Callers follow it with
        /// CreateQueryableAbsenceCollection so that Qcv and the listeners track the new collection.
        /// </summary>
        public ObservableCollection<AbsenceWrapper> Absences
        {
            get
            {
                return this.absences;
            }

            set
            {
                this.absences = value;
                this.RaisePropertyChanged("NoAbsences");
            }
        }



        /// <summary>
        /// These texts are read from the resources on every get, and none of them is cached.
        /// </summary>
        public string BannerText
        {
            get
            {
                return ResourceHelper.GetString("Absences.Notifications.BannerText");
            }
        }

        public string ActionedText
        {
            get
            {
                return ResourceHelper.GetString("Absences.Notifications.ActionedText");
            }
        }

        public string DeleteTitleText
        {
            get
            {
                return ResourceHelper.GetString("Absences.Notifications.DeleteTitle");
            }
        }

        public string DeleteTextIntro
        {
            get
            {
                return ResourceHelper.GetString("Absences.Notifications.DeleteIntroduction");
            }
        }

        public string DeleteTextBody
        {
            get
            {
                return ResourceHelper.GetString("Absences.Notifications.DeleteText");
            }
        }

        /// <summary>
        /// Created once on first access and reused after that.
        /// </summary>
        public DelegateCommand<string> HelpHyperlinkCommand
        {
            get
            {
                return helpHyperlinkCommand ?? (helpHyperlinkCommand = new DelegateCommand<string>(this.OnRunHyperlink));
            }
        }

        public bool IsBusy
        {
            get
            {
                return this.isBusy;
            }
            set
            {
                this.SetProperty(ref this.isBusy, value, "IsBusy");
            }
        }

        /// <summary>
        /// True for both null and empty, so the empty state shows before loading as well as after a
        /// load that returned nothing.
        /// </summary>
        public bool NoAbsences => this.Absences == null || !this.Absences.Any();

        public bool NoAbsencesSelected => this.Absences == null || this.SelectedAbsencesCount == 0;

        public ICommand PrintCommand { get; set; }

        /// <summary>
        /// Written only by UpdateSelectionCount, so it stays in step with the IsSelected flags in
        /// Qcv.
        /// </summary>
        public int SelectedAbsencesCount
        {
            get
            {
                return this.selectedAbsencesCount;
            }

            set
            {
                this.SetProperty(ref this.selectedAbsencesCount, value, "SelectedAbsencesCount");
            }
        }

        public int TotalAbsencesCount
        {
            get
            {
                return this.totalAbsenceCount;
            }

            set
            {
                this.SetProperty(ref this.totalAbsenceCount, value, "TotalAbsencesCount");
            }
        }


        internal IAbsenceNotificationsUIParameters UIParameters { get; set; }

        /// <summary>
        /// Builds a client from a copy of the API parameters only when none exists, UIParameters is
        /// set, and the instance is not disposed. Otherwise it can return null, and every caller
        /// checks for that. The setter disposes the previous client, so assigning null both
        /// releases the client and forces a rebuild on the next read.
        /// </summary>
        internal IPayrollApi Api
        {
            get
            {
                if (this.api == null
                    && this.UIParameters != null
                    && !this._disposed)
                {
                    this.api = PayrollApiBuilder.CreateBuilder().Configure(this.UIParameters.ApiParameters.Copy()).Build();
                }

                return this.api;
            }
            set
            {
                this.api?.Dispose();
                this.api = value;
            }
        }

        public string DynamicWindowTitle
        {
            get { return this.dynamicWindowTitle; }
            set
            {
                this.SetProperty(ref this.dynamicWindowTitle, value, "DynamicWindowTitle");
            }
        }

        /// <summary>
        /// Built on the first exported cell and reused for every later print.
        /// </summary>
        private Lazy<CellSelectionStyle> CellStyle { get; set; }
        #endregion

        #region Interface Methods

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returning true makes Prism reuse this instance for each navigation to the view, and
        /// OnNavigatedTo then reloads its data.
        /// </summary>
        public bool IsNavigationTarget(NavigationContext navigationContext)
        {
            return true;
        }

        /// <summary>
        /// Reaches the API only if a client can be built. A failed result, null or empty data, or
        /// any exception all end with an empty collection and a rebuilt Qcv, so the grid never
        /// keeps stale rows. UI-bound changes go through SafeInvokeAsync, as they do everywhere in
        /// this class.
        /// </summary>
        public async Task LoadAbsencesFromAPIAsync()
        {
            // Still raises NoAbsences, so the view shows the empty state even when there are no
            // parameters.
            if (this.Api == null)
            {
                this.RaisePropertyChanged("NoAbsences");
                return;
            }

            try
            {
                var result = await this.Api.GetController<IAbsenceNotificationController>()
                                                  .GetAsync(this.UIParameters.EmployeeReference);

                IList<PayrollEmployeeAbsenceDto> presentationAbsences = null;

                if (result.Succeeded)
                {
                    presentationAbsences = result.Data;
                }

                // For example, a failed result leaves presentationAbsences null, so the else
                // branch installs an empty collection.
                if (presentationAbsences != null && presentationAbsences.Any())
                {
                    // Each DTO is wrapped twice, first in a BindableAbsenceDto and then in an
                    // AbsenceWrapper, which carries the IsSelected and IsActioned flags.
                    List<AbsenceWrapper> absences = presentationAbsences.Select(item => new AbsenceWrapper(new BindableAbsenceDto { Absence = item })).ToList();

                    await this.SafeInvokeAsync(() =>
                    {
                        this.Absences = new ObservableCollection<AbsenceWrapper>(absences);
                    });
                }
                else
                {
                    await this.SafeInvokeAsync(() =>
                    {
                        this.Absences = new ObservableCollection<AbsenceWrapper>();
                    });
                }

                // Runs after Absences is replaced, so the new view and listeners are bound to the
                // new collection rather than the old one.
                await this.SafeInvokeAsync(() =>
                {
                    this.CreateQueryableAbsenceCollection();
                });
            }
            catch
            {
                // An empty collection replaces whatever was shown before, and Qcv is rebuilt to
                // match it.
                await this.SafeInvokeAsync(() =>
                {
                    this.Absences = new ObservableCollection<AbsenceWrapper>();
                    this.CreateQueryableAbsenceCollection();
                });
            }
            finally
            {
                await this.SafeInvokeAsync(() =>
                {
                    this.RaisePropertyChanged("NoAbsences");
                });
            }
        }

        /// <summary>
        /// Only IsActioned changes are handled. If the absence id is already pending, the entry is
        /// removed; otherwise a new entry records the wrapper's current value. Example: false to
        /// true adds {id, true}, and true back to false removes it.
        /// </summary>
        private void OnActionedChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsActioned")
            {
                var wrapper = sender as AbsenceWrapper;
                // Looks up the pending entry by the same "B"-formatted id used when it was added.
                var actionedDto = this.actionedAbsences.FirstOrDefault(a => a.AbsenceId == wrapper.Absence.Id.ToString("B"));
                if (actionedDto != null)
                {
                    this.actionedAbsences.Remove(actionedDto);
                }
                else
                {
                    this.actionedAbsences.Add(new AbsenceActionDto
                    {
                        AbsenceId = wrapper.Absence.Id.ToString("B"),
                        IsActioned = wrapper.IsActioned
                    });
                }
            }
        }

        public void OnNavigatedFrom(NavigationContext navigationContext)
        {
        }

        /// <summary>
        /// Only the first navigation parameter is checked. If it is not the expected parameters
        /// type, any earlier UIParameters are kept and the reload runs with those.
        /// </summary>
        public void OnNavigatedTo(NavigationContext navigationContext)
        {
            if (navigationContext?.Parameters.FirstOrDefault().Value is IAbsenceNotificationsUIParameters parameters)
            {
                this.UIParameters = parameters;

                // An employee reference below 1, such as 0, sets the error text, but the reload
                // below still runs.
                if (this.UIParameters.EmployeeReference < 1)
                {
                    this.GridText = Application.Current.Resources["Absences.Notifications.ErrorLoading"] as string;
                }

                this.DynamicWindowTitle = "Absence Notifications - " + this.UIParameters.Forename + " " + this.UIParameters.Surname;
            }

            if (this.UIParameters != null)
            {
                // Disposes the old client so that the next Api read builds one from the current
                // parameters. The load is started without awaiting it, and IsBusy covers the wait.
                this.Api = null;
                this.LoadAbsencesAsync();
            }
        }

        /// <summary>
        /// Scans Qcv on each call. Example: 5 rows with 2 of them ticked sets TotalAbsencesCount to
        /// 5 and SelectedAbsencesCount to 2.
        /// </summary>
        public void UpdateSelectionCount()
        {
            if (this.Qcv != null)
            {
                this.TotalAbsencesCount = this.Qcv.Count;
                this.SelectedAbsencesCount = this.Qcv.OfType<AbsenceWrapper>().Count(e => e.IsSelected);
            }
        }

        /// <summary>
        /// Does nothing when Absences is null, so Qcv and both listeners are only
        /// (re)created for a list, even an empty one.
        /// </summary>
        internal void CreateQueryableAbsenceCollection()
        {
            if (this.Absences != null)
            {
                // A new view over the current collection. The earlier view is simply replaced.
                this.Qcv = new QueryableCollectionView(this.Absences);

                // Counts are updated before the new listeners exist, so they are correct for the
                // new items straight away.
                this.UpdateSelectionCount();
                // Handlers are removed from the old listeners first, so listeners on a replaced
                // collection no longer call into this class.
                if (this.SelectedListener != null)
                {
                    this.SelectedListener.PropertyChanged -= OnAbsenceChanged;
                }

                if (this.ActionedListener != null)
                {
                    this.ActionedListener.PropertyChanged -= OnActionedChanged;
                }

                this.SelectedListener = OcPropertyChangedListener.Create(this.Absences, "IsSelected");
                this.SelectedListener.PropertyChanged += OnAbsenceChanged;

                this.ActionedListener = OcPropertyChangedListener.Create(this.Absences, "IsActioned");
                this.ActionedListener.PropertyChanged += OnActionedChanged;
                this.RaisePropertyChanged("NoAbsences");
            }
        }

        /// <summary>
        /// Clearing Api disposes the client. Because the Api getter checks _disposed, it builds no
        /// new client once that flag is set.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Api = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// With nothing selected, all rows are exported; otherwise only the ticked ones are.
        /// Example: 4 rows with 1 ticked prints 1 row, and 4 rows with none ticked prints all 4.
        /// </summary>
        private IEnumerable<AbsenceWrapper> GetPrintableAbsences()
        {
            return this.SelectedAbsencesCount == 0 ? this.Qcv.OfType<AbsenceWrapper>() : this.Qcv.OfType<AbsenceWrapper>().Where(x => x.IsSelected);
        }

        /// <summary>
        /// Only data cells and header cells get the shared bordered style. All other export
        /// elements keep their default look.
        /// </summary>
        private void Grid_ElementExportingToDocument(object sender, GridViewElementExportingToDocumentEventArgs e)
        {
            if (e.Element == ExportElement.Cell || e.Element == ExportElement.HeaderCell)
            {
                GridViewDocumentVisualExportParameters parameters = e.VisualParameters as GridViewDocumentVisualExportParameters;

                if (parameters != null)
                {
                    parameters.Style = CellStyle.Value;
                }
            }
        }

        #endregion

        #region Private Methods

        private void Initialize()
        {
            // The default empty-grid text, which OnNavigatedTo replaces with the error text when
            // the reference is invalid.
            this.GridText = (string)Application.Current.Resources["Absences.Notifications.NoData"];

            this.CreateQueryableAbsenceCollection();

            // Construct close Command
            this.CloseCommand = new Telerik.Windows.Controls.DelegateCommand(this.OnClose);

            // Construct delete record Command
            this.DeleteRecordCommand = new Telerik.Windows.Controls.DelegateCommand(this.OnDelete);

            // Construct print Command
            this.PrintCommand = new Telerik.Windows.Controls.DelegateCommand(this.OnPrint);

            // Starts from default inside borders and then sets all four outer edges to a thin,
            // half-transparent black line.
            this.CellStyle = new Lazy<CellSelectionStyle>(() =>
           {
               var style = new CellSelectionStyle
               {
                   CellBorders = CellBorders.CreateInside(CellBorder.Default)
               };
               var border = new CellBorder(CellBorderStyle.Thin, ThemableColor.FromArgb(125, 0, 0, 0));
               style.CellBorders.Bottom = border;
               style.CellBorders.Top = border;
               style.CellBorders.Left = border;
               style.CellBorders.Right = border;
               return style;
           });

            this.DynamicWindowTitle = "Absence Notifications - Employee Name";
        }

        /// <summary>
        /// Marks the view busy, then runs the load in a separately started task that blocks on it
        /// with Wait. IsBusy is cleared both in the continuation and in the finally block, so it
        /// ends false on every exit path.
        /// </summary>
        private async Task LoadAbsencesAsync()
        {
            this.BusyText = "Loading Absences...";
            this.IsBusy = true;

            try
            {
                // When a SynchronizationContext is present, the continuation runs on it; otherwise
                // it runs on the current scheduler.
                TaskScheduler scheduler = (SynchronizationContext.Current != null) ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;

                await Task.Factory.StartNew(() => { this.LoadAbsencesFromAPIAsync().Wait(); })
                                  .ContinueWith(async (task) =>
                                  {
                                      await this.SafeInvokeAsync(() =>
                                      {
                                          this.IsBusy = false;
                                      });
                                  }, CancellationToken.None, TaskContinuationOptions.None, scheduler);
            }
            finally
            {
                await this.SafeInvokeAsync(() =>
                {
                    this.IsBusy = false;
                });
            }
        }

        private async void OnClose(object obj)
        {
            // Pending actioned changes are sent on close. The window closes once the save has
            // finished, after a failed save has been shown to the user.
            await this.UpdatedActionedAbsences();

            // The window closes only when the command parameter is a Window. Otherwise the save
            // still runs and nothing closes.
            if (obj is Window window)
            {
                window.Close();
            }
        }

        private void OnDelete(object obj)
        {
            this.DeleteSelectedAbsences();
        }

        /// <summary>
        /// Does nothing when no rows are selected. Example: with 3 selected, the prompt reads the
        /// intro text followed by "3 absences", and with 1 selected it uses "absence".
        /// </summary>
        private async void DeleteSelectedAbsences()
        {
            if (this.SelectedAbsencesCount > 0)
            {
                var absenceString = this.SelectedAbsencesCount > 1 ? "absences" : "absence";

                //return if the user has said no to deletion
                if (!this._confirmationDialog.ShowConfirmationDialog(this.DeleteTitleText,
                        $"{this.DeleteTextIntro} {this.SelectedAbsencesCount} {absenceString}",
                        this.DeleteTextBody))
                {
                    return;
                }

                // Checked only after the user confirms, so without a client the delete quietly
                // ends after the prompt.
                if (this.Api == null)
                {
                    return;
                }

                try
                {
                    await this.SafeInvokeAsync(() =>
                    {
                        this.BusyText = "Deleting Notifications";
                        this.IsBusy = true;
                    });

                    // Local rows are removed only when the server reports success, so a failed
                    // delete leaves the list and the selection unchanged.
                    await Task.Run(async () =>
                    {
                        var result = await this.Api.GetController<IAbsenceNotificationController>().DeleteAbsences(this.SelectedAbsenceIds);
                        if (result.Succeeded)
                        {
                            // The selected rows are collected before any removal, because removing
                            // items changes what Qcv yields.
                            List<AbsenceWrapper> absencesToDelete = this.Qcv.OfType<AbsenceWrapper>().Where(e => e.IsSelected).ToList();
                            await this.SafeInvokeAsync(() =>
                            {
                                foreach (var absence in absencesToDelete)
                                {
                                    this.Absences.Remove(absence);
                                    // Drops any pending actioned entry for a deleted absence, so
                                    // closing the window does not send updates for it.
                                    var dto = this.actionedAbsences.FirstOrDefault(a => a.AbsenceId == absence.Absence.Id.ToString("B"));
                                    if (dto != null)
                                    {
                                        this.actionedAbsences.Remove(dto);
                                    }
                                }
                            });

                            await this.SafeInvokeAsync(() =>
                            {
                                // Rebuilds the view and its listeners over the shrunken
                                // collection, even when it is empty.
                                this.CreateQueryableAbsenceCollection();
                                this.RaisePropertyChanged("NoAbsences");
                            });
                        }
                    });
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Any exception in the delete is ignored, but IsBusy is still cleared here.
                    await this.SafeInvokeAsync(() =>
                    {
                        this.IsBusy = false;
                    });
                }
            }
        }

        /// <summary>
        /// Returns without any dialog when there is no client. Otherwise it sends the whole pending
        /// list, even an empty one, and shows an error dialog owned by the main window if the save
        /// fails.
        /// </summary>
        private async Task UpdatedActionedAbsences()
        {
            if (this.Api == null)
            {
                return;
            }

            this.BusyText = "Updating Actioned";
            this.IsBusy = true;
            // Stays false when the update throws, so a failure of either kind is shown to the user.
            var saved = false;

            try
            {
                var result = await this.Api.GetController<IAbsenceNotificationController>().UpdateAbsences(this.actionedAbsences);
                saved = result.Succeeded;
            }
            catch { }
            finally
            {
                await this.SafeInvokeAsync(() =>
                {
                    this.IsBusy = false;
                });
            }

            if (!saved)
            {
                await this.SafeInvokeAsync(() => this._dialogService.ShowDialog("DialogView", new DialogParameters
                {
                    {
                        "Parameters", new Common.ViewModels.Params
                        {
                            Type = Common.Enums.DialogType.Error,
                            MainText = ResourceHelper.GetString("Absences.Notifications.ErrorSaving"),
                            Size = Common.Enums.DialogSize.Small,
                            Title = this.DynamicWindowTitle,
                            ConfirmButtonText = "OK"
                        }
                    }
                }, null, Application.Current?.MainWindow));
            }
        }

        /// <summary>
        /// Each IsSelected change recounts over Qcv and then raises the three flags that depend on
        /// selection.
        /// </summary>
        private void OnAbsenceChanged(object sender, PropertyChangedEventArgs args)
        {
            this.UpdateSelectionCount();

            this.RaisePropertyChanged("NoAbsencesSelected");
            this.RaisePropertyChanged("AreAllSelected");
            this.RaisePropertyChanged("CanPrint");
        }

        /// <summary>
        /// The command parameter must be the view that has the grid, or printing silently stops.
        /// Any exception during the export is ignored.
        /// </summary>
        private void OnPrint(object obj)
        {
            try
            {
                AbsenceNotificationsView view = obj as AbsenceNotificationsView;

                if (view == null)
                {
                    return;
                }

                var grid = view.AbsenceGrid;

                if (grid == null)
                {
                    return;
                }

                var configureParams = new Common.ViewModels.Params
                {
                    Size = Common.Enums.DialogSize.Medium,
                    Type = Common.Enums.DialogType.PrintPreview
                };

                // The PDF stream stays open until the using block ends, which is after ShowDialog
                // returns.
                using (MemoryStream ms = new MemoryStream())
                {
                    PdfFormatProvider provider = new PdfFormatProvider();
                    // Attached before the PDF export so cells get their borders, and detached in
                    // the dialog callback so repeated prints do not add the handler twice.
                    grid.ElementExportingToDocument += this.Grid_ElementExportingToDocument;

                    // The PDF options fit column widths to the page. The Excel options also
                    // include column footers.
                    GridViewDocumentExportOptions group_opts = new GridViewDocumentExportOptions
                    {
                        Items = this.GetPrintableAbsences(),
                        AutoFitColumnsWidth = true,
                        ShowColumnHeaders = true,
                        ShowGroupFooters = true
                    };

                    var excel_opts = new GridViewDocumentExportOptions
                    {
                        Items = this.GetPrintableAbsences(),
                        ShowColumnFooters = true,
                        ShowColumnHeaders = true,
                        ShowGroupFooters = true
                    };

                    // Columns with no DataMemberBinding carry no data, so both exports leave them
                    // out.
                    foreach (GridViewDataColumn dataColumn in grid.Columns.OfType<GridViewDataColumn>().Where(x => x.DataMemberBinding == null))
                    {
                        group_opts.ExcludedColumns.Add(dataColumn);
                        excel_opts.ExcludedColumns.Add(dataColumn);
                    }

                    // Created here but not started. While it runs, it hides the excluded columns
                    // for the ToCsv call and restores them in finally, even if the export throws.
                    var task = new Task<string>(() =>
                    {
                        try
                        {
                            foreach (GridViewColumn column in excel_opts.ExcludedColumns)
                            {
                                column.IsVisible = false;
                            }

                            return grid.ToCsv(this.GetPrintableAbsences(), true);
                        }
                        finally
                        {
                            foreach (GridViewColumn column in excel_opts.ExcludedColumns)
                            {
                                column.IsVisible = true;
                            }
                        }
                    });

                    // Also created without being started. It writes to a new stream, which the
                    // dialog callback disposes once the task has completed.
                    var task2 = new Task<Stream>(() =>
                    {
                        var stream = new MemoryStream();
                        grid.ExportToXlsx(stream, excel_opts);
                        return stream;
                    });

                    // The PDF is built synchronously, and the stream is rewound so the viewer
                    // reads it from the start.
                    RadFixedDocument doc = grid.ExportToRadFixedDocument(group_opts);
                    provider.Export(doc, ms);

                    ms.Position = 0;

                    DialogParameters parameters = new DialogParameters
                    {
                        { "Source", ms },
                        { "Csv", task },
                        { "Excel", task2 },
                        { "DialogTitle", string.Empty },
                        { "Parameters", configureParams }
                    };

                    // The callback disposes each task only if it has completed, since a task that
                    // never ran cannot be disposed. It then removes the export handler.
                    this._dialogService.ShowDialog("PdfViewerView", parameters, (r) =>
                    {
                        if (task.IsCompleted)
                        {
                            task.Dispose();
                        }

                        if (task2.IsCompleted)
                        {
                            task2.Result.Dispose();
                            task2.Dispose();
                        }

                        grid.ElementExportingToDocument -= this.Grid_ElementExportingToDocument;
                    });
                }
            }
            catch (Exception)
            {

            }
        }

        #endregion
    }
}
