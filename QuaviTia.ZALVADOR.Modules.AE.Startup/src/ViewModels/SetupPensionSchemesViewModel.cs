/*
 * Loads pension schemes from the AE service and wraps each one together with the synced schemes
 * list from the providers service. The wrapped schemes are shown in a grid that can be filtered
 * and searched, with header text and footer totals of employees on qualifying and non-qualifying
 * schemes. Changes to a row's properties recalculate the totals and validity. When a row becomes
 * the default auto-enrolment scheme, the default flag is cleared on every other row. The view is
 * valid only when every row is valid and a default scheme is chosen. OnSave commits every row,
 * sends the default scheme and then the full list to the AE service, and then asks the view to
 * close.
 */
using AE.HillValley.Helpers;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.ViewModel;
using Druid.MVVM.WPF.Wrappers;
using AECommon;
using AECommon.Wrappers;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using UK.Payroll.Common.Theme;
using AE.HillValley.Filters;


namespace AE.HillValley.ViewModels
{
  public class SetupPensionSchemesViewModel : HillValleyGridViewModel<PensionsSetupPensionsCollection, PensionSchemeWrapper, PensionSchemeDTO, PensionSchemeFilterEnum>
  {
    /// <summary>
    /// Supplies the scheme list on load and receives the default scheme and the updated schemes on
    /// save.
    /// </summary>
    private readonly IAppServiceAE _aeService;
    /// <summary>
    /// Used only on load, to fetch the synced schemes that every wrapper receives.
    /// </summary>
    private readonly IAppServiceProviders _pdxService;
    /// <summary>
    /// The same header and footer objects are reused; their text is rewritten each time the
    /// matching property is read.
    /// </summary>
    private GridExtraHeaderInfo _extraHeaderInfo;
    private GridFooterInfo _footerInfo;
    /// <summary>
    /// Null until HelpId is first read or set.
    /// </summary>
    private int? _helpId;

    /// <summary>
    /// Creates an instance of the Pension Schemes Setup View Model
    /// </summary>
    /// <param name="ns">The Navigation Service.</param>
    /// <param name="aeService">The Auto Enrolment Service (Auto Enrolment Web Service).</param>
    /// <param name="dialogService">The Dialog Service.</param>
    public SetupPensionSchemesViewModel(INavigationService ns, IAppServiceAE aeService, IDialogService dialogService, IAppServiceProviders ps) : base(ns, dialogService, false)
    {
      _aeService = aeService;
      _extraHeaderInfo = new GridExtraHeaderInfo();
      _footerInfo = new GridFooterInfo();
      _pdxService = ps;
    }

    #region Data Loading

    protected override Func<DataServiceResult<IEnumerable<PensionSchemeWrapper>>> InitialiseDataLoadFunction()
    {
      return () =>
      {
        // Only Data is taken from this call; its validation does not travel with the returned
        // result.
        var syncedSchemes = _pdxService.PayrollOperations.GetSyncedPDXSchemes().Data;
        var schemesResult = _aeService.PensionSchemeOperations.GetHillValleyPensionSchemes();
        var wrappers = WrapperFactory.WrapObjects<PensionSchemeWrapper, PensionSchemeDTO>(schemesResult.Data, dto => new PensionSchemeWrapper(dto, _aeService, syncedSchemes));
        // The validation of the scheme call is returned alongside the wrappers.
        return new DataServiceResult<IEnumerable<PensionSchemeWrapper>>(schemesResult.Validation, wrappers);
      };
    }

    protected override Action<CallbackArgs<DataServiceResult<IEnumerable<PensionSchemeWrapper>>>> InitialiseDataLoadedAction()
    {
      return OnDataLoaded;
    }

    private void OnDataLoaded(CallbackArgs<DataServiceResult<IEnumerable<PensionSchemeWrapper>>> args)
    {
      // Only a successful load replaces AllItems; in any other state the current items are kept.
      if (args.State == AsyncProcessorState.Successful)
      {
        // A null result produces an empty collection, so AllItems is never left null after a
        // successful load.
        AllItems = args.Result != null ? new ObservableCollection<PensionSchemeWrapper>(args.Result.Data) : new ObservableCollection<PensionSchemeWrapper>();
        RaisePropertyChanged(() => Filters);
        RaisePropertyChanged(() => FilteredItems);
        // Validation is switched on only once data is in place. Before that, AreWrappersValid
        // would return false against a null AllItems.
        EnableValidation(true);
      }
    }

    #endregion

    #region Properties

    /// <summary>
    /// The total employees the are count against the Qualifying Scheme.
    /// </summary>
    public int TotalOnQualifyingScheme
    {
      get
      {
        if (FilteredItems != null)
        {
          // Counts follow FilteredItems, so switching the filter changes the footer. For example,
          // qualifying rows with 3 and 5 employees give 8.
          return FilteredItems.Where(p => p.QualifyingScheme == true).Sum(p => p.EmployeeCount);
        }

        return 0;
      }
    }

    /// <summary>
    /// The total employees the are count against Non Qualifying Schemes.
    /// </summary>
    public int TotalOnNonQualifyingScheme
    {
      get
      {
        if (FilteredItems != null)
        {
          // Takes the complement of the qualifying predicate, so the two totals add up to every
          // employee in the filtered rows.
          return FilteredItems.Where(p => p.QualifyingScheme != true).Sum(p => p.EmployeeCount);
        }

        return 0;
      }
    }

    public override string NoContentMessage => ResourceHelper.GetString("SetUpPensionsNoContent");

    protected override string StringResourceId => Common.UI.Workflow.WorkflowModel.TaskEnum.SetupPensionSchemes.ToString();

    public bool IsInstantPayroll => Common.UI.Helpers.ProductIdentifier.Instance.ProgramId == ProgramIdentifier.IPayroll;

    public int HelpId
    {
      get
      {
        // The resource key is built from StringResourceId, giving
        // "WebHelp.AutoEnrolment.Startup.SetupPensionSchemes". The value is then cached.
        if (!_helpId.HasValue)
        {
          _helpId = ResourceHelper.GetInt32($"WebHelp.AutoEnrolment.Startup.{StringResourceId}");
        }
        return _helpId.Value;
      }
      set
      {
        // A value set here replaces the cached one, and the resource is not read again.
        Set(nameof(HelpId), ref _helpId, value);
      }
    }

    /// <summary>
    /// Updates the Extra Header Information on the grid
    /// </summary>
    public override object ExtraHeaderInfo
    {
      get

      {
        _extraHeaderInfo.Heading = ResourceHelper.GetString("SetUpApplyAutomatic");
        _extraHeaderInfo.SubText = ResourceHelper.GetString("SetUpNotManual");
        return _extraHeaderInfo;
      }
    }

    /// <summary>
    /// Updates the Extra Footer Information on the grid
    /// </summary>
    public override object ExtraFooterInfo
    {
      get
      {
        // AppendString builds the format string from the key and the count, and string.Format then
        // puts the same count into it.
        _footerInfo.FirstLineHeading = string.Format(StringCountAppender.AppendString("SetUpQual", TotalOnQualifyingScheme), TotalOnQualifyingScheme);
        _footerInfo.FirstLineSubtext = ResourceHelper.GetString("SetUpQualSchemeBlurb");

        _footerInfo.SecondLineHeading = string.Format(StringCountAppender.AppendString("SetUpNonQual", TotalOnNonQualifyingScheme), TotalOnNonQualifyingScheme);
        _footerInfo.SecondLineSubtext = ResourceHelper.GetString("SetUpNonQualSchemeBlurb");

        return _footerInfo;
      }
    }
    #endregion

    #region Filter
    /// <summary>
    /// Creates a function for filtering a collection based on a predicate.
    /// </summary>
    /// <param name="filter">The filter to appy to the collection.</param>
    /// <returns>The filtered collection.</returns>
    protected override Func<IEnumerable<PensionSchemeWrapper>, IEnumerable<PensionSchemeWrapper>> Filter(PensionSchemeFilterEnum filter, object tag = null)
    {
      // The All filter and any unlisted value return the list unchanged.
      switch (filter)
      {

        case PensionSchemeFilterEnum.All:
          return (l) => l;
        case PensionSchemeFilterEnum.QualifyingScheme:
          return (l) =>
          {
            return l.Where(e => e.QualifyingScheme);
          };
        case PensionSchemeFilterEnum.NonQualifyingScheme:
          return (l) =>
          {
            return l.Where(e => !e.QualifyingScheme);
          };
        case PensionSchemeFilterEnum.InUse:
          return (l) =>
          {
            // A scheme with 0 employees is left out of InUse.
            return l.Where(e => e.EmployeeCount > 0);
          };
        default:
          return (l) => l;
      }
    }
    #endregion

    #region Search

    /// <summary>
    /// Get the filter search terms
    /// </summary>
    /// <returns>Array of Filter Terms</returns>
    protected override string[] GetSearchTerms()
    {
      // These are the wrapper properties that a search term is matched against.
      return new[] {
        GetTypePropertyName<string>(x => x.PensionDescription),
        GetTypePropertyName<PensionTypes>(x => x.PensionType),
        GetTypePropertyName<string>(x => x.ProvidersReference),
        GetTypePropertyName<string>(x => x.SchemeReference)
      };
    }
    #endregion

    #region Methods
    protected override void OnSave()
    {
      // Marks the view busy and blocks cancel while the rows are committed and the service calls
      // run.
      IsBusy = true;
      IsCancellable = false;

      // Each wrapper's Save is called before its DTO is collected on the next line.
      AllItems.ToList().ForEach(i => i.Save());

      var updatedSchemes = AllItems.Select(i => i.DTO).ToList();
      // Takes the first row flagged as default. ItemPropertyChanged keeps at most one row flagged
      // after a user change. If no row is flagged, null is sent.
      var currentDefaultScheme = AllItems.FirstOrDefault(p => p.DefaultAutoEnrolmentScheme);

      try
      {
        // The default scheme is sent before the scheme list is updated.
        _aeService.SettingsOperations.SetDefaultPensionScheme(CommandOperation.Execute, currentDefaultScheme == null ? null : currentDefaultScheme.DTO);
        _aeService.PensionSchemeOperations.UpdatePensionSchemes(CommandOperation.Execute, updatedSchemes);
        base.OnSave();
      }
      catch (Exception ex)
      {
        // On failure the busy and cancel state is restored and the exception is rethrown, so no
        // close is requested.
        IsBusy = false;
        IsCancellable = true;
        throw;
      }
      // The busy state is restored and the view close is requested after the service calls
      // succeed.
      IsBusy = false;
      IsCancellable = true;
      RequestCloseAction((r) =>
      {
      });
    }

    #endregion

    #region IsValid

    private bool AreWrappersValid
    {
      get
      {
        // Before data loads there are no rows, so the view is invalid.
        if (AllItems == null)
        {
          return false;
        }
        // Reading this property also updates DefaultAESchemeSelected, which drives the "Please
        // choose a scheme" message from IsPropertyValid.
        DefaultAESchemeSelected = AllItems.Any(p => p.DefaultAutoEnrolmentScheme);

        // Every row must be non-null and valid, and at least one row must be the default.
        if (AllItems != null && AllItems.All(p => p != null && p.IsValid))
        {
          return AllItems.Any(p => p.DefaultAutoEnrolmentScheme);
        }
        return false;
      }
    }

    /// <summary>
    /// Get or sets whether all properties are valid
    /// </summary>
    public override bool IsValid
    {
      get
      {
        return AreWrappersValid;
      }
      // Assignments are ignored; the value is always computed from the rows.
      set
      {
      }
    }

    private bool _defaultAESchemeSelected = false;
    /// <summary>
    /// The message for this property comes from IsPropertyValid.
    /// </summary>
    [MethodValidation]
    public bool DefaultAESchemeSelected
    {
      get { return _defaultAESchemeSelected; }
      set { Set(nameof(DefaultAESchemeSelected), ref _defaultAESchemeSelected, value); }
    }

    #endregion

    #region Property Changes

    /// <summary>
    /// When an item is changed in the collection, notify all depencency and update headings
    /// </summary>
    /// <param name="item">The item which has a property change</param>
    /// <param name="propertyName">The property has changed</param>
    protected override void ItemPropertyChanged(PensionSchemeWrapper item, string propertyName)
    {
      // The base handling runs before the totals and validity below are refreshed.
      base.ItemPropertyChanged(item, propertyName);

      switch (propertyName)
      {
        case nameof(PensionSchemeWrapper.IsValid):
          RaisePropertyChanged(() => IsValid);
          break;
        // A row moving between qualifying and non-qualifying changes both totals and the footer
        // text built from them.
        case nameof(PensionSchemeWrapper.QualifyingScheme):
          RaisePropertyChanged(() => TotalOnQualifyingScheme);
          RaisePropertyChanged(() => TotalOnNonQualifyingScheme);
          RaisePropertyChanged(() => ExtraFooterInfo);
          RaisePropertyChanged(() => IsValid);
          break;
        case nameof(PensionSchemeWrapper.DefaultAutoEnrolmentScheme):
          // Only setting the flag clears the others, inside ProcessWithoutHooks, so the changed
          // row stays the single default. Clearing a row's flag leaves the other rows unchanged.
          if (item.DefaultAutoEnrolmentScheme)
          {
            ProcessWithoutHooks(() =>
            {
              AllItems.Where(i => i != item).ToList().ForEach((i) =>
              {
                i.DefaultAutoEnrolmentScheme = false;
              });
            });
          }
          RaisePropertyChanged(() => IsValid);
          break;
      }
    }
    #endregion
    /// <summary>
    /// An empty string means valid. Only DefaultAESchemeSelected can return a message.
    /// </summary>
    public override string IsPropertyValid(string propertyName)
    {
      switch (propertyName)
      {
        case nameof(DefaultAESchemeSelected):
          return (!DefaultAESchemeSelected) ? "Please choose a scheme" : string.Empty;

        default:
          return string.Empty;
      }
    }
  }
}
