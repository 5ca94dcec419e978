/*
 * Exposes one PaymentWrapper's status, payee name and bank details, plus fixed resource texts, for
 * a payment status alert. The parameterless constructor is marked preferred for the IoC container
 * and leaves the wrapper null. On an instance built that way, only the resource-text properties
 * can be read, because every payment-derived property dereferences the wrapper.
 */
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Ioc;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SPS.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
  public class PaymentMessageAlertViewModel2 : ViewModelBase
  {
    private PaymentWrapper _paymentWrapper;

    [PreferredConstructor]
    public PaymentMessageAlertViewModel2() {}

    public PaymentMessageAlertViewModel2(PaymentWrapper pw)
    {
      _paymentWrapper = pw;
    }

    public TransactionStatus Status => _paymentWrapper.Status;

    /// <summary>
    /// Produces the enum member's name as text, not a resource string.
    /// </summary>
    public string StatusDescription => _paymentWrapper.Status.ToString();

    public string Name => _paymentWrapper.PayeeName;

    public string SortCode => _paymentWrapper.SortCode;

    public string AccountNumber => _paymentWrapper.AccountNumber;

    public string InfoHeader => ResourceHelper.GetString("QueryStatusInfoHeader");

    public string InfoMessage => ResourceHelper.GetString("QueryStatusInfoMessage");

    public string FixHeader => ResourceHelper.GetString("QueryStatusFixHeader");

    public string FixMessage => ResourceHelper.GetString("QueryStatusFixMessage");
  }
}
