/*
 * Drives the absence notifications screen for one employee. On navigation it takes the employee
 * parameters, loads that employee's absences from the payroll API in the background, wraps each
 * one in an AbsenceWrapper and exposes them to the grid through a QueryableCollectionView held in
 * Qcv. Two property listeners are rebuilt with every new view. One keeps the selection counts and
 * the selection-based flags current, and the other records each change to an absence's actioned
 * flag in a pending list that the close command sends to the API. Deleting removes the selected
 * absences through the API and then from the local collection. Printing exports the selected
 * absences, or all of them if none are selected, to PDF, with CSV and Excel exports passed to a
 * viewer dialog alongside it.
 */
using AutoMapper;
using Prism.Commands;
using Prism.Regions;
using Prism.Services.Dialogs;
using QuaviTia.Payroll.API;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.CustomControls;
using QuaviTia.Payroll.UI.Common.Enums;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.Common.ViewModels;
using QuaviTia.Payroll.UI.Employees.HR.Views;
using QuaviTia.Payroll.UI.Employees.HR.Wrappers;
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
using Application = System.Windows.Application;
using Table = Sage.DesignSystem.Theme.Telerik.Telerik.Customised.Table;

namespace QuaviTia.Payroll.UI.Employees.HR.ViewModels
{
  /// <summary>
  ///   Defines the AbsenceNotificationsViewModel ViewModel.
  /// </summary>
  internal class AbsenceNotificationsViewModel : CommonViewModel, INavigationAware
  {
    /// <summary>
    /// Pending actioned changes, one entry per absence, keyed by its ID in Guid "B" format
    /// (braced). OnActionedChanged toggles the entries, deleting an absence prunes its entry, and
    /// UpdatedActionedAbsences sends the list as a whole.
    /// </summary>
    private readonly List<AbsenceActionDto> _actionedAbsences;
    private readonly SageDialogService _dialogService;
    private readonly IConfirmationDialog _confirmationDialog;
    private readonly IPayrollApi _api;
    /// <summary>
    /// Backing store for Absences. A load replaces it as a whole, while a delete changes it in
    /// place.
    /// </summary>
    private ObservableCollection<AbsenceWrapper> _absences;
    private DelegateCommand<string> _helpHyperlinkCommand;
    private string _busyText;
    /// <summary>
    /// Placeholder title. Initialize replaces it, and OnNavigatedTo replaces it again with the
    /// employee's name.
    /// </summary>
    private string _dynamicWindowTitle = "Absence Notifications - Default";
    private string _gridText;
    private bool _isBusy;
    private int _selectedAbsencesCount;
    private int _totalAbsenceCount;

    /// <summary>
    ///   The Absence Notifications constructor.
    /// </summary>
    public AbsenceNotificationsViewModel(IPayrollApi api, SageDialogService dialogService, IConfirmationDialog confirmationDialog)
    {
      _api = api;
      _disposed = false;
      IsBusy = false;
      _dialogService = dialogService;
      _actionedAbsences = new List<AbsenceActionDto>();
      _confirmationDialog = confirmationDialog;
      // Initialize runs last so that it can build the commands. Absences is still null at this
      // point, so its call to CreateQueryableAbsenceCollection builds nothing.
      Initialize();
    }

    /// <summary>
    ///   The Absence Notifications constructor.
    /// </summary>
    public AbsenceNotificationsViewModel()
    {
      // This constructor leaves _api unset, so LoadAbsencesFromAPIAsync and
      // UpdatedActionedAbsences return early.
      Initialize();
    }

    /// <summary>
    /// Replaced by CreateQueryableAbsenceCollection each time the view is rebuilt. Its events drive
    /// OnAbsenceChanged.
    /// </summary>
    public OcPropertyChangedListener<AbsenceWrapper> SelectedListener { get; set; }

    /// <summary>
    /// Replaced together with SelectedListener. Its events drive OnActionedChanged.
    /// </summary>
    public OcPropertyChangedListener<AbsenceWrapper> ActionedListener { get; set; }
    public IList<Guid> SelectedAbsenceIds
    {
      // Reads the IsSelected flags from the current view rather than the stored count, so the
      // result reflects the selection at the moment it is read. The list is empty when no view has
      // been built.
      get => Qcv is null ? new List<Guid>() : Qcv.OfType<AbsenceWrapper>().Where(e => e.IsSelected).Select(e => e.Absence.Id).ToList();
    }

    public bool AreAllSelected
    {
      // All returns true on an empty sequence, so an empty view reports everything as selected,
      // while a missing view reports false.
      get => Qcv is not null && Qcv.OfType<AbsenceWrapper>().All(e => e.IsSelected);
      // Writes the same value to every item in the view, whether selecting or clearing.
      set => Qcv.OfType<AbsenceWrapper>().ForEach(e =>
                                                  {
                                                    e.IsSelected = value;
                                                  });
    }

    /// <summary>
    ///   Gets or sets the busy text
    /// </summary>
    public string BusyText
    {
      get => _busyText;
      set => SetProperty(ref _busyText, value);
    }

    /// <summary>
    ///   Gets or sets the grid text
    /// </summary>
    public string GridText
    {
      get => _gridText;
      set => SetProperty(ref _gridText, value);
    }
    /// <summary>
    /// Computed from SelectedAbsencesCount, so OnAbsenceChanged raises it explicitly after
    /// recounting.
    /// </summary>
    public bool CanPrint => SelectedAbsencesCount > 0;

    /// <summary>
    ///   Gets or sets the ICommand to close the view
    /// </summary>
    public ICommand CloseCommand { get; set; }

    /// <summary>
    ///   Gets or sets the ICommand to delete a selected record from the grid.
    /// </summary>
    public ICommand DeleteRecordCommand { get; set; }

    /// <summary>
    ///   Gets or sets the list of absences
    /// </summary>
    public ObservableCollection<AbsenceWrapper> Absences
    {
      get => _absences;
      set
      {
        _absences = value;
        // NoAbsences is computed from this collection, so the setter announces it. The Qcv view is
        // not rebuilt here, which is left to CreateQueryableAbsenceCollection.
        RaisePropertyChanged(nameof(NoAbsences));
      }
    }

    /// <summary>
    ///   Gets the banner text
    /// </summary>
    public string BannerText => ResourceHelper.GetString("Absences.Notifications.BannerText");

    /// <summary>
    ///   Gets the actioned text.
    /// </summary>
    public string ActionedText => ResourceHelper.GetString("Absences.Notifications.ActionedText");

    /// <summary>
    ///   Gets the delete title text.
    /// </summary>
    public string DeleteTitleText => ResourceHelper.GetString("Absences.Notifications.DeleteTitle");

    /// <summary>
    ///   Gets the delete introduction text.
    /// </summary>
    public string DeleteTextIntro => ResourceHelper.GetString("Absences.Notifications.DeleteIntroduction");

    /// <summary>
    ///   Gets the delete body text.
    /// </summary>
    public string DeleteTextBody => ResourceHelper.GetString("Absences.Notifications.DeleteText");

    /// <summary>
    ///   Gets the helpHyperlinkCommand
    /// </summary>
    public DelegateCommand<string> HelpHyperlinkCommand => _helpHyperlinkCommand ?? (_helpHyperlinkCommand = new DelegateCommand<string>(OnRunHyperlink));

    /// <summary>
    ///   Gets or sets a boolean value indicating if the view is busy
    /// </summary>
    public bool IsBusy
    {
      get => _isBusy;
      set => SetProperty(ref _isBusy, value);
    }

    /// <summary>
    ///   Gets or sets the dynamic window title.
    /// </summary>
    public string DynamicWindowTitle
    {
      get => _dynamicWindowTitle;
      set => SetProperty(ref _dynamicWindowTitle, value);
    }

    /// <summary>
    /// True for a missing or an empty collection. LoadAbsencesFromAPIAsync raises it on every path.
    /// </summary>
    public bool NoAbsences => Absences is null || !Absences.Any();
    /// <summary>
    /// Also computed, so OnAbsenceChanged raises it after each selection change.
    /// </summary>
    public bool NoAbsencesSelected => Absences is null || SelectedAbsencesCount == 0;

    /// <summary>
    ///   Gets or sets the ICommand to print the grid contents.
    /// </summary>
    public ICommand PrintCommand { get; set; }

    /// <summary>
    /// Kept current by UpdateSelectionCount. GetPrintableAbsences and DeleteSelectedAbsences branch
    /// on it, so it must be recounted after any selection change.
    /// </summary>
    public int SelectedAbsencesCount
    {
      get => _selectedAbsencesCount;
      set => SetProperty(ref _selectedAbsencesCount, value);
    }

    public int TotalAbsencesCount
    {
      get => _totalAbsenceCount;
      set => SetProperty(ref _totalAbsenceCount, value);
    }

    /// <summary>
    ///   Gets or sets the Notifications UIParameters used in the Absence Notifications window.
    /// </summary>
    internal IAbsenceNotificationsUIParameters UIParameters { get; set; }

    /// <summary>
    ///   Gets or sets lazy Telerik grid cell style.
    /// </summary>
    private Lazy<CellSelectionStyle> CellStyle { get; set; }

    /// <summary>
    ///   Dispose method. Clears resources.
    /// </summary>
    public void Dispose()
    {
      Dispose( true );
      GC.SuppressFinalize( this );
    }

    /// <summary>
    ///   Returns a boolean value indicating if this is the navigation target.
    /// </summary>
    public bool IsNavigationTarget(NavigationContext navigationContext)
    {
      // Returning true lets Prism reuse this instance for every navigation to the view, so each
      // navigation passes through OnNavigatedTo and reloads.
      return true;
    }

    /// <summary>
    ///   Load the absences from the API.
    /// </summary>
    public async Task LoadAbsencesFromAPIAsync()
    {
      // With no API there is nothing to load. NoAbsences is still raised so that bindings read the
      // current state.
      if ( _api is null )
      {
        RaisePropertyChanged( nameof(NoAbsences) );
        return;
      }

      try
      {
        //get the data..
        var apiResult = await _api.GetController<IAbsenceNotificationController>().GetAsync(UIParameters.EmployeeReference);
        IList<PayrollEmployeeAbsenceDto> source = null;
        // A failed result is treated like an empty one: source stays null and the grid gets an
        // empty collection.
        if (apiResult.Succeeded)
        {
          source = apiResult.Data;
        }

        if ( source is not null && source.Any() )
        {
          // Each DTO is wrapped first in a BindableAbsenceDto and then in an AbsenceWrapper, which
          // carries the IsSelected and IsActioned flags that the listeners watch.
          var rawdata = source.Select(item =>  new AbsenceWrapper( new BindableAbsenceDto { Absence = item }) ).ToList();

          await SafeInvokeAsync(() => { Absences = new ObservableCollection<AbsenceWrapper>(rawdata); } );
        }
        else
        {
          await SafeInvokeAsync( () => { Absences = new ObservableCollection<AbsenceWrapper>(); } );
        }

        // The view and listeners are built only after the new collection is assigned. Building
        // them earlier would bind them to the previous collection.
        await SafeInvokeAsync(CreateQueryableAbsenceCollection);
      }
      catch (Exception)
      {
        // Any exception, including one thrown by the API call, leaves an empty grid rather than
        // stale rows.
        await SafeInvokeAsync( () => { Absences = new ObservableCollection<AbsenceWrapper>(); } );
        await SafeInvokeAsync(CreateQueryableAbsenceCollection);
      }
      finally
      {
        // Runs on every path, so NoAbsences is current even when the rebuild above was skipped or
        // threw.
        await SafeInvokeAsync( () => { RaisePropertyChanged( nameof( NoAbsences ) ); } );
      }
    }

    private void OnActionedChanged(object sender, PropertyChangedEventArgs e)
    {
      // The listener reports changes by property name, and any other property is ignored here.
      if (e.PropertyName == "IsActioned")
      {
        var wrapper = sender as AbsenceWrapper;
        // The log holds net changes only. The first change to an absence adds an entry with its
        // new flag, and a second change removes that entry. For example, an absence ticked and
        // then unticked sends nothing, while one ticked once sends IsActioned true.
        var alreadyLogged = _actionedAbsences.FirstOrDefault(a => a.AbsenceId == wrapper.Absence.Id.ToString("B"));
        if (alreadyLogged != null)
        {
          _actionedAbsences.Remove(alreadyLogged);
        }
        else
        {
          _actionedAbsences.Add(new AbsenceActionDto
          {
            AbsenceId = wrapper.Absence.Id.ToString("B"),
            IsActioned = wrapper.IsActioned
          });
        }
      }
    }

    /// <summary>
    ///   Called when navigated away from this view
    /// </summary>
    public void OnNavigatedFrom(NavigationContext navigationContext) { }
    /// <summary>
    ///   Called when navigated to this view
    /// </summary>
    public void OnNavigatedTo(NavigationContext navigationContext)
    {
      // Takes the value of the first navigation parameter, whatever its key. A value of any other
      // type leaves UIParameters unchanged.
      var parameter = navigationContext?.Parameters.FirstOrDefault().Value as IAbsenceNotificationsUIParameters;

      if ( parameter is not null )
      {
        UIParameters = parameter;
        // A reference below 1, such as 0, shows the loading error text, but loading is still
        // attempted below.
        if ( UIParameters.EmployeeReference < 1 )
        {
          GridText = (string) System.Windows.Application.Current.Resources["Absences.Notifications.ErrorLoading"];
        }

        DynamicWindowTitle = $"Absence Notifications - {UIParameters.Forename} {UIParameters.Surname}" ;
      }

      // Checks the property rather than the new parameter, so a navigation without parameters
      // reloads the employee from an earlier navigation.
      if ( UIParameters is not null )
      {
        // Not awaited, so navigation returns at once while LoadAbsencesAsync manages IsBusy.
        LoadAbsencesAsync(); //fire & forget
      }
    }

    public void UpdateSelectionCount()
    {
      if (Qcv is not null)
      {
        // Both counts come from the view. When there is no view, they keep their last values.
        TotalAbsencesCount = Qcv.Count;
        SelectedAbsencesCount = Qcv.OfType<AbsenceWrapper>().Count(e => e.IsSelected);
      }
    }

    /// <summary>
    ///   Creates the queryable collection to bind to the grid control.
    /// </summary>
    internal void CreateQueryableAbsenceCollection()
    {
      if ( Absences is not null )
      {
        // Each call replaces the view with a fresh one, and the counts are recounted immediately
        // so they match it.
        Qcv = new QueryableCollectionView(Absences);
        UpdateSelectionCount();

        if ( SelectedListener is not null )
        {
          // Detaching from the old listener before replacing it stops a listener over a discarded
          // collection from feeding OnAbsenceChanged.
          SelectedListener.PropertyChanged -= OnAbsenceChanged;
        }
        SelectedListener = OcPropertyChangedListener.Create(Absences, "IsSelected");
        SelectedListener.PropertyChanged += OnAbsenceChanged;

        if ( ActionedListener is not null )
        {
          // Detached for the same reason, so only the current collection feeds the pending
          // actioned list.
          ActionedListener.PropertyChanged -= OnActionedChanged;
        }
        ActionedListener = OcPropertyChangedListener.Create(Absences, "IsActioned");
        ActionedListener.PropertyChanged += OnActionedChanged;

        RaisePropertyChanged( nameof(NoAbsences) );
      }
    }

    /// <summary>
    ///   Dispose method that can be overridden. Clears resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Nothing is released here, and everything is passed on to the base class.
      base.Dispose( disposing );
    }

    private IEnumerable<AbsenceWrapper> GetPrintableAbsences()
    {
      // The selection takes precedence over the full list. With 3 of 10 rows selected, 3 are
      // exported, and with none selected, all 10 are.
      if ( SelectedAbsencesCount != 0 )
      {
        // The query is deferred, so it is evaluated again each time an export reads it.
        return Qcv.OfType<AbsenceWrapper>().Where(x => x.IsSelected);
      }

      return Qcv.OfType<AbsenceWrapper>();
    }

    private void Grid_ElementExportingToDocument(object sender, GridViewElementExportingToDocumentEventArgs e)
    {
      // Only header and body cells get the bordered style, and all other elements keep the export
      // defaults.
      if (e.Element == ExportElement.HeaderCell || e.Element == ExportElement.Cell)
      {
        var element = e.VisualParameters as GridViewDocumentVisualExportParameters;
        if (element is not null)
        {
          // Value builds the style on first use and reuses that same instance for every cell
          // afterwards.
          element.Style = CellStyle.Value;
        }
      }
    }

    private void Initialize()
    {
      // Starts with the no-data text. OnNavigatedTo may replace it with the loading error text.
      GridText = (string)Application.Current.Resources["Absences.Notifications.NoData"];
      CreateQueryableAbsenceCollection();

      CloseCommand = new Telerik.Windows.Controls.DelegateCommand(OnClose);
      DeleteRecordCommand = new Telerik.Windows.Controls.DelegateCommand(OnDelete);
      PrintCommand = new Telerik.Windows.Controls.DelegateCommand( OnPrint );
      // Builds a style that starts from default inside borders and then sets a thin, partly
      // transparent black border on all four outer sides.
      CellStyle = new Lazy<CellSelectionStyle>( () =>
                                                {
                                                  var style = new CellSelectionStyle
                                                              {
                                                                CellBorders = CellBorders.CreateInside( CellBorder.Default )
                                                              };
                                                  var border = new CellBorder( CellBorderStyle.Thin,
                                                                               ThemableColor.FromArgb( 125, 0, 0, 0 ) );
                                                  style.CellBorders.Bottom = border;
                                                  style.CellBorders.Top = border;
                                                  style.CellBorders.Left = border;
                                                  style.CellBorders.Right = border;
                                                  return style;
                                                } );
      // Temporary title until OnNavigatedTo sets the employee's name.
      DynamicWindowTitle = "Absence Notifications - Employee Name";
    }

    private async Task LoadAbsencesAsync()
    {
      BusyText = "Loading Absences...";
      IsBusy = true;

      try
      {
        // The continuation runs on the captured synchronization context when there is one, and
        // otherwise on the current scheduler.
        var ui = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Current;

        // The load runs inside a started task that blocks on it with Wait, so the calling thread
        // is free while the API call runs.
        await Task.Factory.StartNew(() => { LoadAbsencesFromAPIAsync().Wait(); } ).ContinueWith(async task =>
                                {
                                  await SafeInvokeAsync(() => { IsBusy = false; } );
                                }, CancellationToken.None, TaskContinuationOptions.None, ui );
      }
      finally
      {
        // Cleared again here so that the busy flag is reset even when starting the load throws.
        await SafeInvokeAsync( () => { IsBusy = false; } );
      }
    }

    private async void OnClose(object obj)
    {
      // This is the only place actioned changes are sent to the API. The window closes once the
      // save has finished, after a failed save has been shown to the user.
      await UpdatedActionedAbsences();

      // Close the containing window, if there is one.
      var wnd = obj as Window;
      wnd?.Close();
    }

    private void OnDelete(object obj)
    {
      DeleteSelectedAbsences();
    }

    private async void DeleteSelectedAbsences()
    {
      // With nothing selected, the command does nothing, and no confirmation is shown.
      if ( SelectedAbsencesCount > 0 )
      {
        // For example, 1 selected gives "… 1 absence", and 3 selected give "… 3 absences".
        string plural = SelectedAbsencesCount > 1 ? "absences" : "absence";

        if ( !_confirmationDialog.ShowConfirmationDialog( DeleteTitleText,
                                                          $"{DeleteTextIntro} {SelectedAbsencesCount} {plural}",
                                                          DeleteTextBody) )
        {
          return;
        }

        // The confirmation comes first, so without an API the user confirms and nothing further
        // happens.
        if ( _api is null )
        {
          return;
        }

        try
        {
          await SafeInvokeAsync(() =>
                         {
                           BusyText = "Deleting Notifications";
                           IsBusy = true;
                         });

          await Task.Run( async () =>
                    {
                      // Sends the IDs selected at this moment. Rows are removed locally only after
                      // the API reports success, so a failed result leaves the grid unchanged.
                      var deleteResult = await _api.GetController<IAbsenceNotificationController>().DeleteAbsences(SelectedAbsenceIds);

                      if (deleteResult.Succeeded)
                      {
                        // The rows to remove are read from the selection again after the call.
                        var absencesToDelete = Qcv.OfType<AbsenceWrapper>().Where(e => e.IsSelected).ToList();
                        await SafeInvokeAsync( () =>
                                         {
                                           foreach ( var absence in absencesToDelete )
                                           {
                                             Absences.Remove( absence );
                                             // Drops any pending actioned entry for a deleted
                                             // absence, so the save on close does not send its ID.
                                             var remove = _actionedAbsences.FirstOrDefault(a => a.AbsenceId == absence.Absence.Id.ToString("B"));
                                             if (remove is not null)
                                             {
                                               _actionedAbsences.Remove(remove);
                                             }
                                           }
                                         });

                        await SafeInvokeAsync( () =>
                                         {
                                           // Rebuilds the view and its listeners so the counts and
                                           // listeners match the remaining absences. If none
                                           // remain, the view is rebuilt empty.
                                           CreateQueryableAbsenceCollection();
                                           RaisePropertyChanged( nameof(NoAbsences) );
                                         } );
                      }
                    } );
        }
        catch (Exception)
        {
        }
        finally
        {
          // Runs after success, failure and exceptions alike.
          await SafeInvokeAsync( () =>
                           {
                             IsBusy = false;
                           } );
        }
      }
    }

    private async Task UpdatedActionedAbsences()
    {
      if (_api is null)
      {
        return;
      }

      // The busy state is set directly, because this method is awaited from the close command.
      BusyText = "Updating Actioned";
      IsBusy = true;
      // Stays false when the update throws, so a failure of either kind is shown to the user.
      var saved = false;

      try
      {
        // Sends the whole pending list in one call, even when it is empty, and reads only
        // Succeeded from the result.
        saved = (await _api.GetController<IAbsenceNotificationController>().UpdateAbsences(_actionedAbsences)).Succeeded;
      }
      catch (Exception)
      {
      }
      finally
      {
        await SafeInvokeAsync(() =>
        {
          IsBusy = false;
        });
      }

      if (!saved)
      {
        await SafeInvokeAsync(() => _dialogService.ShowDialog("DialogView", new DialogParameters
        {
          {
            "Parameters", new Params
            {
              Type = DialogType.Error,
              MainText = ResourceHelper.GetString("Absences.Notifications.ErrorSaving"),
              Size = DialogSize.Small,
              Title = ResourceHelper.GetString("HR.ErrorMessage.Title"),
              ConfirmButtonText = "OK"
            }
          }
        }, null, Application.Current?.MainWindow));
      }
    }

    private void OnAbsenceChanged(object sender, PropertyChangedEventArgs args)
    {
      // Recounts first, because the three computed properties raised below read the new count or
      // the items' flags.
      UpdateSelectionCount();
      RaisePropertyChanged(nameof(NoAbsencesSelected));
      RaisePropertyChanged(nameof(AreAllSelected));
      RaisePropertyChanged(nameof(CanPrint));
    }

    private void OnPrint(object obj)
    {
      try
      {
        // The command parameter must be the view itself, since the grid is taken from it.
        if ( !( obj is AbsenceNotificationsView viewControl ) )
        {
          return;
        }
        Table grid = viewControl.AbsenceGrid;
        if ( grid is null )
        {
          return;
        }

        // Sizes the viewer dialog as A3.
        var size = new Params()
          {
            Size = DialogSize.A3,
            Type = DialogType.Default
        };

        using (var pdfView = new MemoryStream())
        {
          var provider = new PdfFormatProvider();
          // Attached before the PDF export so that header and body cells get CellStyle. It is
          // detached only when the dialog callback runs.
          grid.ElementExportingToDocument += Grid_ElementExportingToDocument;

          // The PDF options fit the columns to their content, while the Excel options below add
          // column footers instead.
          var rfx_opts = new GridViewDocumentExportOptions
                                  {
                                    Items = GetPrintableAbsences(),
                                    AutoFitColumnsWidth = true,
                                    ShowColumnHeaders = true,
                                    ShowGroupFooters = true
                                  };

          var excel_opts = new GridViewDocumentExportOptions
                                  {
                                    Items = GetPrintableAbsences(),
                                    ShowColumnFooters = true,
                                    ShowColumnHeaders = true,
                                    ShowGroupFooters = true
                                  };

          // Columns without a DataMemberBinding are left out of both the PDF and the Excel export,
          // and are hidden during the CSV export.
          foreach (var column in grid.Columns.OfType<GridViewDataColumn>().Where(x => x.DataMemberBinding is null))
          {
            rfx_opts.ExcludedColumns.Add(column);
            excel_opts.ExcludedColumns.Add(column);
          }

          var pdfDocument = grid.ExportToRadFixedDocument(rfx_opts);
          provider.Export(pdfDocument, pdfView);
          // Rewound so that the viewer reads the PDF from its start.
          pdfView.Position = 0;

          // Both export tasks are created unstarted and passed to the dialog, and this method
          // never starts them.
          var toCsvTask = new Task<string>(() =>
                                         {
                                           string csv = null;
                                           try
                                           {
                                             // The excluded columns are hidden while ToCsv runs
                                             // and shown again in finally, even when ToCsv throws.
                                             foreach (var column in excel_opts.ExcludedColumns)
                                             {
                                               column.IsVisible = false;
                                             }
                                             csv = grid.ToCsv(GetPrintableAbsences(), true, false);
                                           }
                                           finally
                                           {
                                              foreach (var column in excel_opts.ExcludedColumns)
                                              {
                                                column.IsVisible = true;
                                              }
                                           }

                                           return csv;
                                         });

          var toExcelTask = new Task<Stream>(() =>
                                     {
                                       var excelDocument = new MemoryStream();
                                       // The stream is returned still open. The dialog callback
                                       // disposes it once the task has completed.
                                       grid.ExportToXlsx(excelDocument, excel_opts);
                                       return excelDocument;
                                     });

          var dialogParameters = new DialogParameters();
          dialogParameters.Add( "Source", pdfView );
          dialogParameters.Add("Csv", toCsvTask);
          dialogParameters.Add("Excel", toExcelTask);
          dialogParameters.Add("DialogTitle", string.Empty);
          dialogParameters.Add( "Parameters", size );

          _dialogService.ShowDialog( "PdfViewerView",
                                     dialogParameters,
                                     r =>
                                     {
                                       // Disposing a task that has not completed throws, so a task
                                       // that never ran is left alone.
                                       if (toCsvTask.IsCompleted)
                                       {
                                         toCsvTask.Dispose();
                                       }

                                       if (toExcelTask.IsCompleted)
                                       {
                                         toExcelTask.Result.Dispose();
                                         toExcelTask.Dispose();
                                       }
                                       // Pairs with the attach above, so that repeated prints do
                                       // not stack handlers on the grid.
                                       grid.ElementExportingToDocument -= Grid_ElementExportingToDocument;
                                     });
        }
      }
      catch (Exception)
      {
      }
    }
  }
}
