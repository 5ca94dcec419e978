/*
 * Wraps a payment batch for display with its reference, id, creation date and payments. Payment
 * wrappers are built lazily from Payments and rebuilt after Payments is replaced. The batch total
 * is loaded asynchronously through IPaymentOperations for the batch id, starting on the first read
 * of BatchTotal.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Druid.MVVM.WPF.Wrappers;
using Payments.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using Common.UI.Helpers;

namespace SPS.UI.Wrappers
{
    public class BatchPaymentWrapper : SelectableWrapperBase<BatchPaymentDTO>
    {
        private readonly IPaymentOperations _paymentOperations;
        private string _reference;
        private int _id;
        private DateTime _createdDate;
        private IEnumerable<PaymentDTO> _payments;
        private ObservableCollection<PaymentWrapper> _paymentWrappers;
        /// <summary>
        /// Created once and never replaced, so later changes to Id or Payments do not reload the
        /// total.
        /// </summary>
        private AsyncProcessorBase _batchTotalLoader;

        public BatchPaymentWrapper(BatchPaymentDTO dto, IPaymentOperations paymentOps)
            : base(dto)
        {
            _paymentOperations = paymentOps;
        }
        public string Reference
        {
            get { return _reference; }
            set { Set(() => Reference, ref _reference, value); }
        }
        public int Id
        {
            get { return _id; }
            set { Set(() => Id, ref _id, value); }
        }
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set { Set(() => CreatedDate, ref _createdDate, value); }
        }
        public IEnumerable<PaymentDTO> Payments
        {
            get { return _payments; }
            set
            {
                // Dropping the cached wrappers and raising PaymentWrappers makes bindings read it
                // again, which rebuilds the wrappers from the new payments.
                if (Set(() => Payments, ref _payments, value))
                {
                    _paymentWrappers = null;
                    RaisePropertyChanged(()=> PaymentWrappers);
                }
            }
        }
        public ObservableCollection<PaymentWrapper> PaymentWrappers
        {
            get
            {
                if (_paymentWrappers == null)
                {
                    // Raising BatchTotal here makes bindings read the total, which starts its load
                    // if it has not started yet.
                    _paymentWrappers = new ObservableCollection<PaymentWrapper>(WrapperFactory.WrapObjects<PaymentWrapper, PaymentDTO>(Payments));
                    RaisePropertyChanged(()=> BatchTotal);
                }
                return _paymentWrappers;
            }
        }
        public AsyncProcessorBase BatchTotal
        {
            get
            {
                if (_batchTotalLoader == null)
                {
                    // The loader passes the id given to Start into GetSumOfPaymentsForBatch and
                    // takes the Data of the result; Start uses the current Id, so Id must be set
                    // before BatchTotal is first read.
                    _batchTotalLoader = new AsyncProperty<int, decimal>((int id) => _paymentOperations.GetSumOfPaymentsForBatch(id).Data, null);
                    _batchTotalLoader.Start(this.Id, true);
                }

                return _batchTotalLoader;
            }
        }
    }
}
