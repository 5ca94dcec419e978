/*
 * Converts service-model interfaces into concrete data contract classes through overloaded
 * ToContract extension methods. Each overload returns null for null input and otherwise copies
 * fields one by one. Bank account data flows from creditor and transaction conversions down to the
 * IBankAccount overload. That overload masks account identifiers via MaskBankDetails unless
 * includeFullBankDetails is true. Creditor conversions forward that flag, while credit transfer
 * transactions convert their creditor with the default and so get masked accounts. The two
 * ConvertToBaseCurrency methods divide an amount by a rate card's sell rate and round to two
 * decimal places.
 */
namespace Sage.IntegratedPayments.Service
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Sage.IntegratedPayments.Model;
    using Sage.IntegratedPayments.Model.Model.Service;
    using Sage.IntegratedPayments.Model.Security.Hashing;
    using Sage.IntegratedPayments.Service.Model;
    using ICreditTransferTransactionStatusSummary = Sage.IntegratedPayments.Service.Model.ICreditTransferTransactionStatusSummary;
    using IBankAccount = Sage.IntegratedPayments.Model.IBankAccount;
    using IPostalAddress = Sage.IntegratedPayments.Model.IPostalAddress;
    using ICreditor = Sage.IntegratedPayments.Service.Model.ICreditor;

    public static class ModelExtensions
    {
        /// <summary>
        /// Each keep count is 2, so MaskBankDetails turns account number "12345678" into
        /// "******78". Values of two characters or fewer come back unchanged, because
        /// MaskStartOfString has nothing to mask.
        /// </summary>
        public const int MaskNumbersToKeepAccount = 2;
        public const int MaskNumbersToKeepSortCode = 2;
        public const int MaskNumbersToKeepIban = 2;
        public const int MaskNumbersToKeepBic = 2;
        public const int MaskNumbersToKeepNationalBankId = 2;
        public const int MaskNumbersToKeepRollNumber = 2;
        
        /// <summary>
        /// A null array gives null rather than an empty array. Each element goes through the
        /// single-creditor overload with the same flag, so a null element becomes a null entry.
        /// </summary>
        public static Creditor[] ToContract(this ICreditor[] sources, bool includeFullBankDetails = false)
        {
            return sources != null ? sources.Select(source=>source.ToContract(includeFullBankDetails)).ToArray() : null;
        }

        public static Creditor ToContract(this ICreditor source, bool includeFullBankDetails = false)
        {
            // Note is converted without a null check because the INote overload returns null
            // itself. The flag is forwarded, so the creditor's bank accounts are masked unless it
            // is true.
            return source != 
               null ? new Creditor
            {
                UUID = source.UUID,
                ETag = source.ETag,
                CRN = source.CRN,
                Status = source.Status,
                Name = source.Name,
                Tags = source.Tags,
                Published = source.Published,
                Updated = source.Updated,
                DateOfBirth = source.DateOfBirth,
                Note = source.Note.ToContract(),
                Type = source.Type,
                RegisteredAddress =
                    source.RegisteredAddress == null ? null : source.RegisteredAddress.ToContract(),
                BankAccounts = source.BankAccounts == null ? null : source.BankAccounts.ToContract(includeFullBankDetails),
            } : null;
        }
	
        /// <summary>
        /// Builds the creditor with a one-element BankAccounts array from the given account instead
        /// of the creditor's own accounts. Type is not copied in this overload, and a null
        /// bankAccount yields an array holding one null. The cast to the model IBankAccount makes
        /// the call bind to the masking overload below.
        /// </summary>
        public static Creditor ToContract(this ICreditor source, Sage.IntegratedPayments.Service.Model.IBankAccount bankAccount, bool includeFullBankDetails = false)
        {
            return source != 
               null ? new Creditor
            {
                UUID = source.UUID,
                ETag = source.ETag,
                CRN = source.CRN,
                Status = source.Status,
                Name = source.Name,
                Tags = source.Tags,
                Published = source.Published,
                Updated = source.Updated,
                DateOfBirth = source.DateOfBirth,
                Note = source.Note.ToContract(),
                RegisteredAddress =
                   source.RegisteredAddress == null ? null : source.RegisteredAddress.ToContract(),
                BankAccounts = new[] { ((IBankAccount)bankAccount).ToContract(includeFullBankDetails) },
            } : null;
        }

        public static PostalAddress ToContract(this IPostalAddress source)
        {
            if (source == null)
            {
                return null;
            }

            // Copies all address lines, city, postal code and country, plus resource metadata.
            // These are the Hashable fields of PostalAddress, so a checksum of the result covers
            // them.
            return new PostalAddress
            {
                Address1 = source.Address1,
                Address2 = source.Address2,
                Address3 = source.Address3,
                Address4 = source.Address4,
                Address5 = source.Address5,
                City = source.City,
                PostalCode = source.PostalCode,
                Country = source.Country,
                Published = source.Published,
                Updated = source.Updated,
                ETag = source.ETag,
                UUID = source.UUID
            };
        }

        public static BankAccount ToContract(this IBankAccount source, bool includeFullBankDetails = false)
        {
            if (source == null)
            {
                return null;
            }

            // Every field is copied in full first. Masking then rewrites only the new contract, so
            // the source keeps its unmasked values.
            var contract = new BankAccount
                           {
                               UUID = source.UUID,
                               Name = source.Name,
                               AccountNumber = source.AccountNumber,
                               SortCode = source.SortCode,
                               BIC = source.BIC,
                               IBAN = source.IBAN,
                               NationalBankId = source.NationalBankId,
                               RollNumber = source.RollNumber,
                               CountryCode = source.CountryCode,
                               Currency = source.Currency,
                               AccountType = source.AccountType,
                               Status      = source.Status,
                               Published = source.Published,
                               Updated = source.Updated,
                               ETag = source.ETag
                           };

            // Masking is the default: callers must pass true explicitly to receive the full
            // account number, sort code, IBAN, BIC, national bank ID and roll number.
            if(!includeFullBankDetails)
            {
                contract.MaskBankDetails();
            }
                           
            return contract;
        }

        public static BankAccount[] ToContract(this IBankAccount[] sources, bool includeFullBankDetails = false)
        {
            if(sources == null)
            {
                return null;
            }

            List<BankAccount> result = new List<BankAccount>();

            // foreach casts each element to the service-model interface, and the call casts it
            // back to the model interface to bind to the overload above. Each account is masked
            // according to includeFullBankDetails, and null elements stay null.
            foreach (Sage.IntegratedPayments.Service.Model.IBankAccount bookmark in sources)
            {
                result.Add(((IBankAccount)bookmark).ToContract(includeFullBankDetails));
            }

            return result.ToArray();
        }

        public static CreditTransferTransaction ToContract(this ICreditTransferTransaction source)
        {
            // Uses the base contract class as T; subclasses call the generic overload directly.
            return source.ToContract<CreditTransferTransaction>();
        }
		
	    public static T ToContract<T>(this ICreditTransferTransaction source) where T: CreditTransferTransaction, new()
        {
	        if (source == null)
            {
	            return null;
            }

	        // Fills a new T, so a subclass of CreditTransferTransaction gets these fields and
	        // keeps defaults for its own. The creditor is converted with the default flag, so its
	        // bank accounts arrive masked.
	        return new T
            {
                UUID = source.UUID,
                ETag = source.ETag,
                CreditorBankAccountId = source.CreditorBankAccountId,
                Currency = source.Currency,
                Amount = source.Amount,
                Status = source.Status,
                Reference = source.Reference,
                StaticReference = source.StaticReference,
                PaymentCompletedDate = source.PaymentCompletedDate,
                Note = source.Note.ToContract(),
                Tags = source.Tags,
                CreditorChecksum = source.CreditorChecksum,
                DateToBePaid = source.DateToBePaid,
                AuthorisedDate = source.AuthorisedDate,
                SubmittedDate = source.SubmittedDate,
                Published = source.Published,
                Updated = source.Updated,
                Creditor = source.Creditor == null ? null : source.Creditor.ToContract(),
                FxRate = source.FxRate,
                AmountInBaseCurrency = source.AmountInBaseCurrency,
            };
        }

        public static CreditTransferTransactionActivity ToContract(this ICreditTransferTransactionActivity source)
        {
            if(source == null)
            {
                return null;
            }

            // Only the status transition and its date are copied; the contract carries no
            // identifier or resource metadata.
            return new CreditTransferTransactionActivity
                       {
                FromStatus = source.FromStatus,
                ToStatus = source.ToStatus,
                ChangeDate = source.ChangeDate,
            };
        }

        public static FundingPaymentTransactionReport ToContract(this IFundingPaymentTransactionReport source)
        {
            if (source == null)
            {
                return null;
            }

            // AccountNumber and SortCode are not copied, so the returned report has them null.
            return new FundingPaymentTransactionReport
                       {
                Amount = source.Amount,
                Currency = source.Currency,
                DebtorBankAccountId = source.DebtorBankAccountId,
                Reference = source.Reference,
                ValueDate = source.ValueDate,
                Published = source.Published,
                Updated = source.Updated,
                EndToEndIdentifier = source.EndToEndIdentifier,
                FundingParty = source.FundingParty
                           };
        }

        public static Note ToContract(this INote source)
        {
            if (source == null)
            {
                return null;
            }
            
            // Copies the note text, parent link and resource metadata; Text is serialised under
            // the member name Note.
            return new Note
                       {
                UUID = source.UUID,
                ETag = source.ETag,
                Text = source.Text,
                ParentID = source.ParentID,
                Published = source.Published,
                Updated = source.Updated,
            };
        }

        public static Dataset ToContract(this IDataset source)
        {
            if (source == null)
            {
                return null;
            }

            // Tags are not set here; the IDataset2 overload below adds them after calling this
            // one.
            return new Dataset
            {
                UUID = source.UUID,
                ETag = source.ETag,
                DatasetName = source.DatasetName,
                DebtorName = source.DebtorName,
                DebtorId = source.DebtorId,
                Published = source.Published,
                Updated = source.Updated,
            };
        }

        public static Dataset ToContract(this IDataset2 source)
        {
            if (source == null)
            {
                return null;
            }

            // The cast makes the call bind to the IDataset overload, which copies the shared
            // fields. Tags is then added, the one field this overload contributes.
            Dataset dataset = ((IDataset)source).ToContract();
            dataset.Tags = source.Tags;
            return dataset;
        }

        public static RatePlan ToContract(this IRatePlan source)
        {
	        if (source == null)
            {
	            return null;
            }

            // Copies plan identity, text fields, the Deleted flag and campaign code; no ETag or
            // timestamps are carried over.
            return new RatePlan
            {
                UUID = source.UUID,
                ExternalId = source.ExternalId,
                Name = source.Name,
                Description = source.Description,
                Deleted = source.Deleted,
                CampaignCode = source.CampaignCode,
            };
        }

        public static CreditTransferTransactionStatusSummary[] ToContract(this IEnumerable<ICreditTransferTransactionStatusSummary> sources)
        {
            // ToArray converts eagerly, so the sequence is enumerated once here. A null sequence
            // returns null, and null elements become null entries.
            return sources != null ? sources.Select(source => source.ToContract()).ToArray() : null;
        }

        public static CreditTransferTransactionStatusSummary ToContract(this ICreditTransferTransactionStatusSummary source)
        {
            if(source == null)
            {
                return null;
            }

		    // Copies the per-status counts, totals and oldest date unchanged.
		    return new CreditTransferTransactionStatusSummary
		               {
			               CurrentDebtorsAffected = source.CurrentDebtorsAffected,
			               CurrentOldest = source.CurrentOldest,
			               Status = source.Status,
			               TotalCurrent = source.TotalCurrent,
			               TotalOnToday = source.TotalOnToday,
			               TotalCurrentValue = source.TotalCurrentValue,
		               };
        }

        public static void MaskBankDetails(this BankAccount bankAccount)
        {
            // Mutates the given contract in place and tolerates null. Each of the six fields is
            // skipped when null or empty, since MaskStartOfString reads Length. Name, CountryCode
            // and Currency stay visible. Masking twice gives the same result: "****56" masked
            // again with keep 2 is still "****56".
            if (bankAccount == null)
            {
                return;
            }

            if (!string.IsNullOrEmpty(bankAccount.AccountNumber))
            {
                bankAccount.AccountNumber = bankAccount.AccountNumber.MaskStartOfString(
                    MaskNumbersToKeepAccount);
            }

            if (!string.IsNullOrEmpty(bankAccount.SortCode))
            {
                bankAccount.SortCode = bankAccount.SortCode.MaskStartOfString(
                    MaskNumbersToKeepSortCode);
            }

            if (!string.IsNullOrEmpty(bankAccount.IBAN))
            {
                bankAccount.IBAN = bankAccount.IBAN.MaskStartOfString(
                    MaskNumbersToKeepIban);
            }

            if (!string.IsNullOrEmpty(bankAccount.BIC))
            {
                bankAccount.BIC = bankAccount.BIC.MaskStartOfString(
                    MaskNumbersToKeepBic);
            }

            if (!string.IsNullOrEmpty(bankAccount.NationalBankId))
            {
                bankAccount.NationalBankId = bankAccount.NationalBankId.MaskStartOfString(
                    MaskNumbersToKeepNationalBankId);
            }

            if (!string.IsNullOrEmpty(bankAccount.RollNumber))
            {
                bankAccount.RollNumber = bankAccount.RollNumber.MaskStartOfString(
                    MaskNumbersToKeepRollNumber);
            }
        }

        /// <summary>
        /// Returns RateCards from a collection of Rates
        /// </summary>
        /// <param name="sources">Collection of Rates to be converted</param>
        public static IEnumerable<RateCard> ToContract(this IEnumerable<IRateCard> sources)
        {
	        // A null sequence returns null. The result is a fully built list, not a lazy query,
	        // and null elements become null entries.
	        if (sources == null)
            {
	            return null;
            }

	        var results = new List<RateCard>();
            
	        foreach (var source in sources)
            {
		        results.Add(source.ToContract());
            }

	        return results;
        }

        /// <summary>
        /// Returns a RateCard from a Rate
        /// </summary>
        /// <param name="source">Rate to be converted</param>
        public static RateCard ToContract(this IRateCard source)
	    {
		    // Copies the buy, sell and spot rates with currency, cut-off, effective date, filename
		    // and UUID.
		    if (source == null)
			    return null;

		    return new RateCard
			    {
				    BuyRate = source.BuyRate,
				    Currency = source.Currency,
				    CutoffTime = source.CutoffTime,
				    EffectiveDate = source.EffectiveDate,
				    Filename = source.Filename,
				    SellRate = source.SellRate,
				    SpotRate = source.SpotRate,
				    UUID = source.UUID,
			    };
	    }

        public static RateCardState ToContract(this IRateCardState source)
        {
            if (source == null)
            {
                return null;
            }

            // Copies only availability and the downtime end.
            return new RateCardState
                    {
                        DownTimeEnd = source.DownTimeEnd,
                        IsAvailable = source.IsAvailable,
                    };
        }

        public static RateCardRow ToContract(this IRateCardRow source)
        {
			if (source == null)
            {
				return null;
            }

            // Copies the sell rate, the only rate ConvertToBaseCurrency uses, with currency,
            // cut-off, effective date and availability.
            return new RateCardRow
            {
                Currency = source.Currency,
                CutoffTime = source.CutoffTime,
                EffectiveDate = source.EffectiveDate,
                SellRate = source.SellRate,
                Available = source.Available
            };
        }

        /// <summary>
        /// Converts the specified amount to the base currency using the exchange rate contained within the RateCardRow
        /// </summary>
        /// <param name="rateCard">RateCardRow to derive exchange rate from</param>
        /// <param name="amount">Amount to be converted</param>
        /// <returns>Converted value</returns>
        public static decimal ConvertToBaseCurrency(this IRateCardRow rateCard, decimal amount)
        {
            // A null card and a zero sell rate both throw ArgumentException with the same resource
            // message, which also keeps the division from throwing DivideByZeroException. The
            // amount is divided by the sell rate, not multiplied: 100 at rate 1.25 gives 80.00.
            if (rateCard == null || rateCard.SellRate == decimal.Zero)
            {
                throw new ArgumentException(Sage.IntegratedPayments.Model.Properties.Resources.RateCardRateIsZero);
            }

            // decimal.Round with two places uses banker's rounding by default. So 0.25 at rate 2
            // gives 0.125, which rounds to 0.12, not 0.13.
            return decimal.Round(amount / rateCard.SellRate, 2);
        }
        /// <summary>
        /// Converts the specified amount to the base currency using the exchange rate contained within the Rate
        /// </summary>
        /// <param name="rateCard">Rate to derive exchange rate from</param>
        /// <param name="amount">Amount to be converted</param>
        /// <returns>Converted value</returns>
        public static decimal ConvertToBaseCurrency(this IRateCard rateCard, decimal amount)
        {
            // Same check and formula as the IRateCardRow overload, applied to a full rate card's
            // sell rate; 10 at rate 3 gives 3.33.
            if (rateCard == null || rateCard.SellRate == decimal.Zero)
            {
                throw new ArgumentException(Sage.IntegratedPayments.Model.Properties.Resources.RateCardRateIsZero);
            }

            return decimal.Round(amount / rateCard.SellRate, 2);
        }
    }
}
