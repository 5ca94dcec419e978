/*
 * Base for grid view models that react to DataRefreshed general messages. An initialised model
 * reloads at once through LoadData(true). A model that is not yet initialised clears
 * InitialDataLoaded instead. Derived classes can stop listening through UnregisterMessageListener.
 */
using System;
using Druid.MVVM.WPF.Services;
using GalaSoft.MvvmLight;
using Common.UI.ViewModel;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SPS.UI.Messaging;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
  public abstract class DataRefreshSingleGridViewModel<TWrapper, TDTO, TFilterEnum> : SingleGridViewModel<TWrapper, TDTO, TFilterEnum>
    where TWrapper : SelectableWrapperBase<TDTO>
    where TDTO : class, IDTO
    where TFilterEnum : struct, IConvertible
  {
    public DataRefreshSingleGridViewModel(INavigationService ns, bool singleSelectionMode = false) : base(ns, singleSelectionMode)
    {
      MessengerInstance.Register<GeneralMessage>(this, HandleGeneralMessage);
      PersistMessageListeners = true;
    }

    protected void HandleGeneralMessage(GeneralMessage gm)
    {
      if (gm.MessageId == GeneralMessagesEnum.DataRefreshed)
      {
        // Only an initialised model reloads immediately; otherwise the loaded flag is reset.
        if ( IsInitialised )
        {
          LoadData(true);
        }
        else
        {
          InitialDataLoaded = false;
        }
      }
    }

    protected void UnregisterMessageListener()
    {
      MessengerInstance.Unregister<GeneralMessage>(this, HandleGeneralMessage);
    }
  }
}
