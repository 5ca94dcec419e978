/*
 * Serves in-memory payment data in place of the payment services, with one class implementing the
 * payment, remote and local payment interfaces. The first read such as GetPayments or GetCount
 * calls InitialisePayments, which builds the outstanding list under the static padlock from payees
 * in the service container and flags some records with issues. SendForAuthorisation moves matching
 * payments from the outstanding list to the authorised list and records a batch. GetBatchById
 * later rebuilds that batch's payments from both lists by batch reference. Most other members
 * return fixed or empty results.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace SPS.UI.DesignTime
{
    public class DesignTimePaymentOperations : IPaymentOperations, IRemotePaymentOperations, ILocalPaymentOperations
    {
		/// <summary>
		/// Static, so all instances share one lock even though the lists it guards belong to each
		/// instance.
		/// </summary>
		static readonly object padlock = new object();

        /// <summary>
        /// Stays null until InitialisePayments runs; AddPayments and DeletePayments report false
        /// while it is null.
        /// </summary>
        private List<PaymentDTO> _outstandingPayments;
        /// <summary>
        /// Payments moved here by SendForAuthorisation; GetPaymentsFromSips returns this same list
        /// object.
        /// </summary>
        private List<PaymentDTO> _authorisedPayments;
        /// <summary>
        /// Each batch's Id is the list count when it is added, so ids run 0, 1, 2 in creation
        /// order.
        /// </summary>
        private List<BatchPaymentDTO> _batches;
        private const int RECORD_COUNT = 500;
        private const string EXAMPLE_MESSAGE = "Please review";
        /// <summary>
        /// Used by CreateIssuesToResolve; InitialisePayments makes its own generator.
        /// </summary>
        private readonly Random _random = new Random();

        public DesignTimePaymentOperations()
        {
            _authorisedPayments = new List<PaymentDTO>();
            _batches = new List<BatchPaymentDTO>();
        }

        /// <summary>
        /// Checks for null inside the lock, so concurrent first calls build the list only once.
        /// Needs IAppServicePayments registered in the service container and at least one payee
        /// with at least one bank account, because each of the 500 records takes a random payee and
        /// that payee's first account supplies the BIC.
        /// </summary>
        private void InitialisePayments()
        {
            lock (padlock)
            {
                if (_outstandingPayments == null)
                {
                    var payees = Common.UI.Services.ServiceContainer.Instance.Resolve<IAppServicePayments>().PayeeOperations.GetPayees().Data;

                    var random = new Random();

                    _outstandingPayments = new List<PaymentDTO>();

                    for (int index = 0; index < RECORD_COUNT; index++)
                    {
                        var randomValue = random.Next(0, payees.Count);
                        var payee = payees.ElementAt(randomValue);
                        var payment = new PaymentDTO()
                        {
                            UID = new DesignTimeUID() { Value = Guid.NewGuid().ToString() },
                            PayeeUUID = payee.UUID,
                            AccountNumber = "adkfjfgdfh",
                            PayeeName = $"{payee.FirstName} {payee.LastName}",
                            Amount = 1234.56,
                            BIC = payee.BankAccounts.First().BIC,
                            EmployeeReference = payee.EmployeeReference,
                            NINumber = payee.NiNumber,
                            DateToBePaid = DateTime.Now.AddDays(5),
                            TaxPeriod = "Something",
                        };
                        // Alternates priority: record 0 is Secondary, record 1 Primary, record 2
                        // Secondary, and so on.
                        payment.AccountPriority = (index % 2 == 0 ? SDK.API.Interfaces.Enumerations.BankAccountPriority.Secondary : SDK.API.Interfaces.Enumerations.BankAccountPriority.Primary);

                        _outstandingPayments.Add(payment);
                    }

                    // Must come after the loop, since it indexes into the full list.
                    CreateIssuesToResolve();
                }
            }
        }

        /// <summary>
        /// Runs 99 times (index 1 to 99): an even index sets FailedTier1 and an odd one sets Query,
        /// each with the review message. Next(1, 500) yields 1..499, so positions 0..498 are picked
        /// and the last record never is; repeated picks overwrite, so fewer than 99 records may end
        /// up flagged.
        /// </summary>
        private void CreateIssuesToResolve()
        {
            for (int index = 1; index < 100; index++)
            {
                var paymentNumber = _random.Next(1, RECORD_COUNT);
                _outstandingPayments[paymentNumber - 1].Status = index % 2 == 0 ? TransactionStatus.FailedTier1 : TransactionStatus.Query;
                _outstandingPayments[paymentNumber - 1].Message = EXAMPLE_MESSAGE;
            }
        }

        public IResult<ICollection<PaymentDTO>> GetPaymentsFromSips()
        {
            return new DesignTimeResult<ICollection<PaymentDTO>> { Data = _authorisedPayments };
        }

        /// <summary>
        /// A payment that is outstanding and not yet authorised gets the batch reference and
        /// AuthorisationRequired and moves to the authorised list. One already authorised is marked
        /// Authorised, and any other is marked FailedTier1. The input objects are changed in place
        /// and returned as the result. The batch's own Payments stays empty until GetBatchById
        /// fills it.
        /// </summary>
        public IResult<ICollection<PaymentDTO>> SendForAuthorisation(CommandOperation operation, ICollection<PaymentDTO> payments, string batchReference)
        {
            lock (padlock)
            {
                var batch = new BatchPaymentDTO
                {
                    Id = _batches.Count(),
                    UID = new DesignTimeUID() { Value = Guid.NewGuid().ToString() },
                    Reference = batchReference,
                    Payments = new ObservableCollection<PaymentDTO>(),
                    CreatedDate = DateTime.Now
                };

                foreach (var payment in payments)
                {
                    if (_outstandingPayments.Contains(payment))
                    {
                        if (!_authorisedPayments.Contains(payment))
                        {
                            payment.SubmittedDate = DateTime.Now;
                            payment.BatchReference = batch.Reference;
                            payment.Status = TransactionStatus.AuthorisationRequired;
                            payment.Message = "Awaiting authorisation";
                            _authorisedPayments.Add(payment);
                            _outstandingPayments.Remove(payment);
                        }
                        else
                        {
                            payment.Message = "Already authorised";
                            payment.Status = TransactionStatus.Authorised;
                        }
                    }
                    else
                    {
                        payment.Message = "Invalid payment - not in pending list";
                        payment.Status = TransactionStatus.FailedTier1;
                    }
                }
                _batches.Add(batch);

                // Blocks for five seconds while still holding padlock, so other locked calls wait
                // as well.
                Thread.Sleep(5000);

                return new DesignTimeResult<ICollection<PaymentDTO>> { Data = payments };
            }
        }

        public IResult AddPayments(CommandOperation operation, ICollection<PaymentDTO> payments)
        {
            if (_outstandingPayments == null)
            {
                return new DesignTimeResult<bool> { Data = false };
            }
            // Appends without checking for duplicates.
            _outstandingPayments.AddRange(payments);
            return new DesignTimeResult<bool> { Data = true };
        }

        public IResult AddPayments(CommandOperation operation, ICollection<int> employees)
        {
            return new DesignTimeResult();
        }

        public IResult DeletePayments(CommandOperation operation, ICollection<PaymentDTO> payments)
        {
            if (_outstandingPayments == null)
            {
                return new DesignTimeResult<bool> { Data = false };
            }
            // Copying to a list first lets a caller pass the outstanding list itself without the
            // loop changing the collection it enumerates; items not present are ignored.
            payments.ToList().ForEach(p => _outstandingPayments.Remove(p));
            return new DesignTimeResult<bool> { Data = true };
        }

        public IResult<ICollection<BatchPaymentDTO>> GetBatches()
        {
            return new DesignTimeResult<ICollection<BatchPaymentDTO>> { Data = _batches };
        }

        public IResult<ICollection<PaymentDTO>> GetPayments()
        {
            InitialisePayments();
            return new DesignTimeResult<ICollection<PaymentDTO>> { Data = _outstandingPayments };
        }

        public IResult<ICollection<PaymentDTO>> GetPaymentsByState(ICollection<TransactionStatus> states)
        {
            InitialisePayments();
            // Keeps exact status matches only; an empty states collection yields an empty list.
            return new DesignTimeResult<ICollection<PaymentDTO>> { Data = _outstandingPayments.Where(p => states.Contains(p.Status)).ToList() };
        }

        public IResult<ICollection<PaymentDTO>> GetPaymentsForPayee(PayeeDTO payee)
        {
            InitialisePayments();
            return new DesignTimeResult<ICollection<PaymentDTO>> { Data = _outstandingPayments.Where(p => p.PayeeUUID == payee.UUID).ToList() };
        }

        public IResult SuppressPaymentAlert(CommandOperation operation, ICollection<PaymentDTO> payments)
        {
            return new DesignTimeResult<bool> { Data = true };
        }

        public IResult<ICollection<SipsPaymentDTO>> GetPaymentsFromSips(DateTime lastUpdated)
        {
            return new DesignTimeResult<ICollection<SipsPaymentDTO>>();
        }

        public IResult AddBatch(CommandOperation operation, BatchPaymentDTO batch)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Rebuilds Payments from both lists by matching BatchReference, and Union drops entries
        /// found in both. Data is null when no batch has that id.
        /// </summary>
        public IResult<BatchPaymentDTO> GetBatchById(int batchId)
        {
            var batch = _batches.FirstOrDefault(b => b.Id == batchId);
            if (batch != null)
            {
                var outstandingPayments = _outstandingPayments.Where(p => p.BatchReference == batch.Reference);
                var authorisedPayments = _authorisedPayments.Where(p => p.BatchReference == batch.Reference);

                batch.Payments = new Collection<PaymentDTO>(outstandingPayments.Union(authorisedPayments).ToList());
            }
            return new DesignTimeResult<BatchPaymentDTO> { Data = batch };
        }

        public IResult<int> GetCount(params TransactionStatus[] statuses)
        {
            InitialisePayments();
            // Counts outstanding payments only; payments moved to the authorised list are not
            // included.
            return new DesignTimeResult<int> { Data = _outstandingPayments.Count(p => statuses.Contains(p.Status)) };
        }

        public IResult<ICollection<PaymentDTO>> GetPaymentsWithIssuesToResolve()
        {
            InitialisePayments();
            // An issue is a FailedTier1 or Query payment whose alert is not suppressed, so
            // SuppressAlert takes payments out of this set.
            return new DesignTimeResult<ICollection<PaymentDTO>> { Data = new Collection<PaymentDTO>(_outstandingPayments.Where(p => p.IsAlertSuppressed == false && (p.Status == TransactionStatus.FailedTier1 || p.Status == TransactionStatus.Query)).ToList()) };
        }

        public IResult<int> GetPaymentsWithIssuesToResolveCount()
        {
            return new DesignTimeResult<int> { Data = ((IPaymentOperations)this).GetPaymentsWithIssuesToResolve().Data.Count };
        }

        public IResult<decimal> GetSumOfPaymentsForBatch(int batchId)
        {
            // Blocks the calling thread for one second before summing.
            Thread.Sleep(1000);

            var batch = ((IPaymentOperations)this).GetBatchById(batchId);
            if (batch?.Data != null)
            {
                // Amounts are summed and then converted, e.g. two payments of 1234.56 give
                // 2469.12.
                return new DesignTimeResult<decimal> { Data = Convert.ToDecimal(batch.Data.Payments.Sum(p => p.Amount)) };
            }
            return new DesignTimeResult<decimal>();
        }

        public IResult<decimal> GetSumOfPaymentsWithIssuesToResolve()
        {
            var result = ((IPaymentOperations)this).GetPaymentsWithIssuesToResolve();
            double? sum = result.Data.Sum(p => p.Amount);
            return new DesignTimeResult<decimal> { Data = Convert.ToDecimal(sum) };
        }

        public IResult AddPayments(CommandOperation operation, ICollection<UpdateRecordSummaryDTO> payments)
        {
            return new DesignTimeResult();
        }

        public IResult<ICollection<PaymentDTO>> SendForAuthorisation(ICollection<PaymentDTO> payments, string batchReference = null)
        {
            return new DesignTimeResult<ICollection<PaymentDTO>>();
        }

        public IResult SuppressAlert(CommandOperation operation, ICollection<PaymentDTO> payments)
        {
            // Only Update sets the flag; any other operation changes nothing but still reports
            // true.
            if (operation == CommandOperation.Update)
            {
                foreach(var payment in payments)
                {
                    payment.IsAlertSuppressed = true;
                }
            }
            return new DesignTimeResult<bool> { Data = true };
        }

        public IResult<int> GetOverduePaymentsCount()
        {
            return new DesignTimeResult<int> { Data = 5 };
        }

        public IResult<string> GetMessageForPayment(PaymentDTO payment)
        {
            return new DesignTimeResult<string> { Data = "Message" };
        }
    }
}
