/*
 * Builds the second wizard page, a grid of payment rows generated from the payee wrappers passed
 * to Initialise. Rows are regenerated only when the argument is an enumerable of payee wrappers;
 * any other argument keeps the current AllItems. Each new row is saved before it is shown, and no
 * filtering is applied. The remaining members derive prompts, a count-and-total summary and
 * visibility flags from AllItems.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces.Enumerations;
using Common.UI.ViewModel;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SPS.UI.Wrappers;
using UK.Payroll.Common.Theme;

namespace SPS.UI.ViewModels
{
  public class AddPaymentsPaymentViewModel : SingleGridViewModel<AddPaymentsPaymentWrapper, PaymentDTO, PaymentFilterTypes>, IAddPaymentsViewModel
  {
    public AddPaymentsPaymentViewModel(INavigationService ns): base(ns, false) { }

    /// <summary>
    /// AllItems is replaced before base.Initialise so the base sees the new rows. HasPayments is
    /// raised afterwards because it depends on AllItems.
    /// </summary>
    public override void Initialise<A>(IView view, A args)
    {
      if (args is IEnumerable<AddPaymentsPayeeWrapper> payees)
      {
        AllItems = GeneratePayments(payees);
      }

      base.Initialise(view, args);
      EnableValidation(false);
      RaisePropertyChanged(() => HasPayments);
    }

    private ObservableCollection<AddPaymentsPaymentWrapper> GeneratePayments(IEnumerable<AddPaymentsPayeeWrapper> data)
    {
      // Pairs each payee with each of its payment entries and drops zero amounts. Each row takes
      // the bank account at the same position as its entry in the payee's Payments list, so
      // BankAccounts must have at least as many entries as Payments or ElementAt throws. For
      // example, the entry at index 1 uses the second bank account. The amount is converted to
      // double and every row starts as NotSubmittedToSIPS.
      List<AddPaymentsPaymentWrapper> payments = data
                                                 .SelectMany(payee => payee.Payments, (payee, bpv) => new {payee, bpv})
                                                 .Where(b => b.bpv.Amount != 0)
                                                 .Select(b => new AddPaymentsPaymentWrapper(b.payee, new PaymentDTO())
                                                 {
                                                   PayeeUUID = b.payee.DTO.UUID,

                                                   BankAccountId = b.payee.DTO.BankAccounts
                                                                    .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                    .UUID,
                                                   AccountNumber = b.payee.DTO.BankAccounts
                                                                    .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                    .AccountNumber,
                                                   SortCode      = b.payee.DTO.BankAccounts
                                                                    .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                    .SortCode,
                                                   BIC           = b.payee.DTO.BankAccounts
                                                                    .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                    .BIC,
                                                   IBAN          = b.payee.DTO.BankAccounts
                                                                    .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                    .IBAN,
                                                   AccountPriority = b.payee.DTO.BankAccounts
                                                                              .ElementAt(b.payee.Payments.IndexOf(b.bpv))
                                                                              .AccountPriority,
                                                   PayeeName       = b.payee.Name,
                                                   NINumber        = b.payee.NiNumber,
                                                   Amount          = (double) b.bpv.Amount,
                                                   DateToBePaid    = b.bpv.DateToPay,
                                                   Status          = TransactionStatus.NotSubmittedToSIPS
                                                 })
                                                 .ToList();

      // Save the data
      payments.ForEach(p => p.Save());

      return new ObservableCollection<AddPaymentsPaymentWrapper>(payments);
    }

    /// <summary>
    /// Returns the list unchanged for every filter and tag, so the grid shows all generated rows.
    /// </summary>
    protected override Func<IEnumerable<AddPaymentsPaymentWrapper>, IEnumerable<AddPaymentsPaymentWrapper>>
      Filter(PaymentFilterTypes filter, object tag = null) => l => l;

    public string Prompt => ResourceHelper.GetString("AddPaymentsPrompt");

    public string NextButtonCaption => ResourceHelper.GetString("AddPaymentsCaption");

    /// <summary>
    /// The singular template is used only for exactly one row. For rows of 10, 20 and 5.5 the
    /// multiple template gets count 3 and total 35.5. With null AllItems it gets 0 and 0.0.
    /// </summary>
    public string TotalPayments
    {
      get
      {
        string template    = ResourceHelper.GetString("AddPaymentCountPromptMultiple");
        int    paymentCount= 0;

        if (AllItems != null)
        {
          if ((paymentCount = AllItems.Count) == 1)
          {
            template = ResourceHelper.GetString("AddPaymentCountPromptSingular");
          }
        }

        return string.Format(template, paymentCount, AllItems == null ? 0.0M : (decimal)AllItems.Sum(p => p.Amount));
      }
    }

    /// <summary>
    /// True when AllItems is null or has no rows.
    /// </summary>
    public bool HasPayments => AllItems == null || !(AllItems.Count > 0);

    /// <summary>
    /// True when at least one row has an empty BICIBAN sequence. It reads AllItems without a null
    /// check.
    /// </summary>
    public bool ShowBICIBAN => AllItems.Where(pm => !pm.BICIBAN.Any()).Any();
  }
}
