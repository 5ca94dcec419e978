/*
 * Runs a two-page wizard for adding payments. The first page holds payees and their entered
 * amounts, and the second lists the payments built from them. Both pages are resolved once from
 * the service locator into an ordered list, and CurrentView moves between them by index. Assigning
 * a new page to CurrentView initialises that page, with a direction flag for the payee page or the
 * payee page's ItemsWithPayments for the payment page, and then re-evaluates Save and Cancel. Save
 * advances from the first page and submits every payment from the second. OnClosed resets state so
 * the next Initialise starts again at the payee page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using CommonServiceLocator;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using Common.UI.Steps;
using Common.UI.ViewModel;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SPS.UI.Wrappers;

namespace SPS.UI.ViewModels
{
  public class AddPaymentsMainViewModel : PersistingViewModel
  {
    private readonly IPaymentOperations          _paymentOperations;
    /// <summary>
    /// Order matters: the payee page must sit at index 0 and the payment page at index 1, because
    /// the typed accessors and GotoNext/GotoPrevious all work by position.
    /// </summary>
    private readonly List<IAddPaymentsViewModel> _pages = new List<IAddPaymentsViewModel>();
    private          IAddPaymentsViewModel       _currentView;
    /// <summary>
    /// Records how the current page was reached, and feeds the flag the payee page receives when it
    /// is initialised.
    /// </summary>
    private          DirectionEnum               _direction;

    private          RelayCommand                _backCommand;
    private          RelayCommand                _printCommand;
    private          RelayCommand                _exportCommand;
    private          RelayCommand                _emailCommand;

    public AddPaymentsMainViewModel(INavigationService ns, IAppServicePayments appServicePayments): base(ns)
    {
      Cancelled          = false;
      _paymentOperations = appServicePayments.PaymentOperations;

      // At runtime the pages are built in Initialise instead, so only the designer gets them this
      // early.
      if(IsInDesignModeStatic)
      {
        InitViews();
      }
    }

    private void InitViews()
    {
      // Repeated Initialise calls reuse the existing page instances instead of appending copies,
      // which would shift the indexes the accessors depend on.
      if ( _pages.Count == 0 )
      {
        _pages.Add(ServiceLocator.Current.GetInstance<AddPaymentsPayeeViewModel>());
        _pages.Add(ServiceLocator.Current.GetInstance<AddPaymentsPaymentViewModel>());
      }
    }

    /// <summary>
    /// Null until InitViews has run, or if the entry at that index is not of the expected type.
    /// </summary>
    private AddPaymentsPayeeViewModel PayeeViewModel => _pages.Count > 0 ? _pages[0] as AddPaymentsPayeeViewModel : null;

    private AddPaymentsPaymentViewModel PaymentViewModel => _pages.Count > 1 ? _pages[1] as AddPaymentsPaymentViewModel : null;

    public override void Initialise(IView view)
    {
      InitViews();
      // OnClosed clears _currentView, so this assignment counts as a change on each reopening and
      // re-initialises the payee page.
      CurrentView = PayeeViewModel;
      base.Initialise(view);
    }

    public IAddPaymentsViewModel CurrentView
    {
      get => _currentView;
      set
      {
        // Set returns false when the same page is assigned again, so no re-initialisation or
        // command refresh happens in that case.
        if (Set(() => CurrentView, ref _currentView, value))
        {
          if (_currentView != null)
          {
            // Remove the change handler
            _currentView.PropertyChanged -= CurrentViewOnPropertyChanged;

            // The payee page gets the validity listener and an argument that is false only when
            // arriving via Back. Any other page receives the payee page's ItemsWithPayments, from
            // which the payment page builds its rows.
            switch(value)
            {
              case AddPaymentsPayeeViewModel _:
                _currentView.PropertyChanged += CurrentViewOnPropertyChanged;
                _currentView.Initialise<bool>(null, Direction != DirectionEnum.Back);
                break;
              default:
                _currentView.Initialise(null, PayeeViewModel.ItemsWithPayments);
                break;
            }
          }

          // Save availability depends on which page is shown, so the commands are re-queried after
          // every change.
          RaiseCanSave();
          RaiseCanCancel();
        }
      }
    }

    private void CurrentViewOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs propertyChangedEventArgs)
    {
      // Only IsValid changes on the payee page matter, because CanSave reads that value for the
      // first page.
      if (propertyChangedEventArgs.PropertyName == nameof(IsValid))
      {
        RaiseCanSave();
      }
    }

    private DirectionEnum Direction
    {
      get => _direction;
      set => Set(() => Direction, ref _direction, value);
    }

    /// <summary>
    /// False with no page. On the payee page the result is its IsValid. On the payment page it is
    /// true only when at least one row exists, so if every amount was zero there are no rows and
    /// Save stays disabled.
    /// </summary>
    protected override bool CanSave()
    {
      if (_currentView == null)
      {
        return false;
      }

      bool result = true;

      switch (_currentView)
      {
        case AddPaymentsPayeeViewModel _:
          // Side-effect: the validation state is updated here so it is refreshed during a page change
          result = ((AddPaymentsPayeeViewModel)CurrentView).IsValid;
          IsValid = result;
          break;
        case AddPaymentsPaymentViewModel paymentViewModel:
          result = paymentViewModel.AllItems != null && paymentViewModel.AllItems.Any();
          break;
      }

      return result;
    }

    /// <summary>
    /// _currentView is cleared directly rather than through the setter, so no page is initialised
    /// and no command refresh is raised while closing.
    /// </summary>
    public override void OnClosed()
    {
      // The 2nd page does not terminate when going from one page to another!
      PaymentViewModel?.OnClosed();
      PayeeViewModel?.OnClosed();

      Direction    = DirectionEnum.None;
      _currentView = null;
      base.OnClosed();
    }

    /// <summary>
    /// Set by Cancel and cleared by the final save, so callers can tell after close how the dialog
    /// ended.
    /// </summary>
    public bool Cancelled { get; private set; }

    protected override void OnCancel()
    {
      Cancelled = true;
      base.OnCancel();
    }

    /// <summary>
    /// On the payee page Save only advances. On the payment page every wrapper's DTO is sent in a
    /// single AddPayments call with Execute, and then a close is requested with an empty callback.
    /// </summary>
    protected override void OnSave()
    {
      // Save & goto next page
      if (CurrentView is AddPaymentsPayeeViewModel)
      {
        GotoNext();

        return;
      }

      // Last page we now add all the payments
      Cancelled = false;
      List<PaymentDTO> payments = PaymentViewModel.AllItems.Select(p => p.DTO).ToList();
      _paymentOperations.AddPayments(CommandOperation.Execute, payments);
      OnRequestClose(b => { });
    }

    /// <summary>
    /// Back is enabled only while the payment page is showing.
    /// </summary>
    public RelayCommand BackCommand => _backCommand ?? (_backCommand = new RelayCommand(GotoPrevious, () => CurrentView is AddPaymentsPaymentViewModel));

    private void GotoPrevious()
    {
      // IndexOf gives -1 when CurrentView is not in the list, and the index > 0 check also stops
      // at the first page, so no move happens in either case.
      int index = _pages.IndexOf(CurrentView);

      if (index > 0)
      {
        Direction   = DirectionEnum.Back;
        CurrentView = _pages[index - 1];
      }
    }

    private void GotoNext()
    {
      // The bound stops at the last page. An index of -1 still passes it and moves to page 0.
      int index = _pages.IndexOf(CurrentView);

      if (index < _pages.Count - 1)
      {
        Direction   = DirectionEnum.Forward;
        CurrentView = _pages[index + 1];
      }
    }

    public RelayCommand PrintCommand => _printCommand ?? (_printCommand = new RelayCommand(OnPrint, CanPrint));

    private void OnPrint()
    {
    }

    private bool CanPrint() => true;

    public RelayCommand ExportCommand => _exportCommand ?? (_exportCommand = new RelayCommand(OnExport, CanExport));

    private void OnExport()
    {
    }

    private bool CanExport() => true;

    public RelayCommand EMailCommand => _emailCommand ?? (_emailCommand = new RelayCommand(OnEmail, CanEmail));

    private void OnEmail()
    {
    }

    private bool CanEmail() => true;
  }
}
