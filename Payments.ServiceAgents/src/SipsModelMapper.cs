/*
 * Converts data in both directions between the application's payee, payment and bank-account DTOs
 * and the SIPS service models. On the way out, Creditor builds a SIPS creditor from a PayeeDTO: it
 * turns the country description into a code through GetCountryCodes and converts each bank account
 * with Map(BankAccountDTO), while Payment builds a credit transfer fixed to GBP. On the way back,
 * the Map overloads turn SIPS creditors, transactions and accounts into DTOs, splitting the
 * creditor's name into first and last names and replacing any note text with a marker. Enum
 * conversions work in three ways: currencies through switches matched by name with GBP as the
 * default, account type and validation status through switches with catch-all defaults, and
 * creditor and transaction statuses through plain numeric casts. The class has no instance fields,
 * so calls do not depend on each other and each one returns newly built objects.
 */
using SIP = Sage.IntegratedPayments;
using Sage.IntegratedPayments.Model;
using SDK.API.Interfaces.Enumerations;
using System.Linq;
using System;
using Payments.AppServices.Interfaces;
using System.Collections.Generic;
using Sage.IntegratedPayments.Service;
using Sage.IntegratedPayments.Service.Model;
using System.Collections.ObjectModel;
using SvcModel = Sage.IntegratedPayments.Service.Model;
using AppBankAccountType = SDK.API.Interfaces.Enumerations.BankAccountType;
using IBankAccount = Sage.IntegratedPayments.Model.IBankAccount;
namespace Payments.ServiceAgents
{
    /// <summary>
    /// Builds the models for SIPS and maps models from SIPS
    /// </summary>
    internal class SipsModelMapper
    {
        /// <summary>
        /// Marker put into a DTO's Message whenever the SIPS creditor or transaction has a note
        /// with non-empty text, so callers learn that a note exists but never receive its wording.
        /// </summary>
        internal static readonly string _MESSAGE_INIDCATOR_ = "MESSAGE_INDICATOR";

        /// <summary>
        /// Maps every payee in input order and returns the result as a new list at once. An empty
        /// collection gives an empty list, and a null collection makes Select throw
        /// ArgumentNullException.
        /// </summary>
        internal List<Creditor> Creditors(ICollection<PayeeDTO> dtos)
        {
            return dtos.Select(Creditor).ToList();
        }

        /// <summary>
        /// Builds one SIPS creditor from a payee. Name and address fields are copied as they are,
        /// status goes through the numeric-cast Map, and country, date of birth, bank accounts and
        /// note are handled after the initializer.
        /// </summary>
        internal Creditor Creditor(PayeeDTO dto)
        {
            var creditor = new Creditor
            {
                UUID = dto.UUID,
                Name = dto.Name,
                RegisteredAddress = new PostalAddress
                {
                    Address1 = dto.Address1,
                    Address2 = dto.Address2,
                    Address3 = dto.Address3,
                    Address4 = dto.Address4,
                    City = dto.City,
                    PostalCode = dto.PostalCode
                },
                Status = this.Map(dto.Status),
                Tags = dto.Tags,
            };

            // Looks up the country by exact, case-sensitive equality between the DTO's Country and
            // each code's description, and uses that code. If nothing matches, the DTO's text is
            // sent unchanged, so a value that is already a code passes straight through. The
            // country list is rebuilt on every call, so mapping many payees rebuilds it once per
            // payee.
            creditor.RegisteredAddress.Country = GetCountryCodes()
                .Where(c => c.Description == dto.Country)
                .Select(c => c.Code)
                .FirstOrDefault() ?? dto.Country;

            // DateTime.MinValue, the default of a non-nullable DateTime, is treated as "no date
            // given", so the creditor's DateOfBirth is left unassigned rather than set to that
            // default.
            if (dto.DateOfBirth != DateTime.MinValue)
                creditor.DateOfBirth = dto.DateOfBirth;

            // Each payee account is converted by Map(BankAccountDTO) and the results are stored in
            // an array straight away. A null BankAccounts collection would make Select throw.
            creditor.BankAccounts = dto.BankAccounts.Select(Map).ToArray();

            // The message is copied only into a Note object that already exists on the creditor;
            // no Note is created here, so without one the payee's message is not carried over.
            if (creditor.Note != null)
                creditor.Note.Text = dto.Message;

            return creditor;
        }

        /// <summary>
        /// Maps every payment in input order to a credit transfer and returns the results as a list
        /// right away; an empty input gives an empty list.
        /// </summary>
        internal List<CreditTransferTransaction> Payments(ICollection<PaymentDTO> dtos)
        {
            return dtos.Select(Payment).ToList();
        }

        /// <summary>
        /// Builds one SIPS credit transfer from a payment DTO, copying its identifiers, amount,
        /// date, references and tags.
        /// </summary>
        internal CreditTransferTransaction Payment(PaymentDTO dto)
        {
            // Amount and DateToBePaid are read with .Value, so a payment missing either one throws
            // InvalidOperationException. The amount is cast to decimal, and the currency is always
            // GBP whatever the DTO holds. A missing EmployeeReference becomes an empty
            // StaticReference rather than null; a present one, for example 42, becomes "42".
            var payment = new CreditTransferTransaction
            {
                CreditorBankAccountId = dto.BankAccountId,
                Amount = (decimal)dto.Amount.Value,
                Currency = ISO4217.GBP,
                DateToBePaid = dto.DateToBePaid.Value,
                Reference = dto.BatchReference,
                StaticReference = dto.EmployeeReference.HasValue ? dto.EmployeeReference.ToString() : string.Empty,
                UUID = dto.UUID,
                Tags = dto.Tags,
            };
            return payment;
        }

        /// <summary>
        /// Builds the SIPS bank account sent with a creditor. The sort code loses its dashes, BIC
        /// and IBAN are never null, and a roll number is attached only for building society
        /// accounts.
        /// </summary>
        internal SIP.Service.BankAccount Map(BankAccountDTO dto)
        {
            // SortCode.Replace needs a non-null sort code, otherwise it throws
            // NullReferenceException. For example, "12-34-56" becomes "123456" and "123456" stays
            // as it is.
            SIP.Service.BankAccount result = new SIP.Service.BankAccount()
            {
                Name = dto.AccountName,
                AccountNumber = dto.AccountNumber,
                SortCode = dto.SortCode.Replace("-", ""),
                BIC = dto.BIC,
                IBAN = dto.IBAN,
                Currency = this.Map(dto.Currency),
                CountryCode = "GB",
                AccountType = this.Map(dto.BankAccountType),
                Status = this.Map(dto.Status),
                UUID = dto.UUID
            };

            //Sips set trailing whitespace rather than nulls, none feels cleaner down the road
            if (result.BIC == null) result.BIC = string.Empty;
            if (result.IBAN == null) result.IBAN = string.Empty;

            // Roll numbers apply only to building society accounts; for any other account type
            // RollNumber is left as the SIPS model sets it by default, even if the DTO carries
            // one.
            if (dto.BankAccountType == SDK.API.Interfaces.Enumerations.BankAccountType.BuildingSocietyAccount)
                result.RollNumber = dto.RollNumber;

            // These three assignments replace the country code, type and status set in the
            // initializer. Whatever the DTO says, every account sent therefore has an empty
            // country code, an Undefined type and an Unknown status.
            result.CountryCode = "";
            result.AccountType = SIP.Service.Model.BankAccountType.Undefined;//not supported by SIPS
            result.Status = SIP.Service.Model.BankAccountStatus.Unknown;//not supported by SIPS

            return result;
        }

        /// <summary>
        /// Maps a SIPS creditor back to the application's payee DTO and returns null for a null
        /// creditor. The name is split into first and last names, the note is reduced to the
        /// marker, and each bank account is mapped in turn.
        /// </summary>
        internal SipsPayeeDTO Map(SvcModel.ICreditor creditor)
        {
            if (creditor == null) return null;

            // Status goes back through the numeric cast, and CheckSum is taken from the creditor's
            // CreditorChecksum so that the payee DTO carries the creditor's checksum along with
            // it.
            var result = new SipsPayeeDTO
            {
                UUID = creditor.UUID,
                Status = Map(creditor.Status),
                Message = creditor.Note != null && !string.IsNullOrEmpty(creditor.Note.Text) ? _MESSAGE_INIDCATOR_ : null,
                FirstName = MapFirstName(creditor),
                LastName = MapLastName(creditor),
                Tags = creditor.Tags,
                CheckSum = creditor.CreditorChecksum()
            };
            // Each of the creditor's bank accounts is converted by a Map overload and added to the
            // DTO's existing BankAccounts collection in the creditor's order; a null BankAccounts
            // on the creditor would throw here.
            foreach (var bankAccount in creditor.BankAccounts)
                result.BankAccounts.Add(Map(bankAccount));
            return result;
        }

        /// <summary>
        /// Maps a SIPS transaction to the application's payment result and returns null for a null
        /// transaction. Only the UUID, the status and the note marker are carried over.
        /// </summary>
        internal Payments.AppServices.Interfaces.SipsPaymentDTO Map(ICreditTransferTransaction transaction)
        {
            if (transaction == null) return null;
            // Status is a numeric cast from the SIPS transaction status, so both enums must give
            // each state the same underlying number.
            return new Payments.AppServices.Interfaces.SipsPaymentDTO
            {
                UUID = transaction.UUID,
                Status = this.Map(transaction.Status),
                Message = transaction.Note != null && !string.IsNullOrEmpty(transaction.Note.Text) ? _MESSAGE_INIDCATOR_ : null,
            };
        }

        /// <summary>
        /// Returns the text after the last single space in the creditor's name, or null for a null
        /// or empty name. For example, "Jane Mary Smith" gives "Smith", a single word such as
        /// "Smith" gives "Smith", and a name with a trailing space such as "Jane " gives an empty
        /// string.
        /// </summary>
        private static string MapLastName(SvcModel.ICreditor creditor)
        {
            if (string.IsNullOrEmpty(creditor.Name))
                return null;

            // Splitting on single spaces keeps empty segments, so repeated or trailing spaces
            // change which segment counts as last.
            var nameSegments = creditor.Name.Split(' ');

            return nameSegments.ElementAt(nameSegments.Count() - 1);
        }

        /// <summary>
        /// Returns every segment except the last one, joined with single spaces, or null for a null
        /// or empty name. For example, "Jane Mary Smith" gives "Jane Mary", a single word gives an
        /// empty string, and "Jane  Smith" with two spaces gives "Jane ".
        /// </summary>
        private static string MapFirstName(SvcModel.ICreditor creditor)
        {
            if (string.IsNullOrEmpty(creditor.Name))
                return null;

            var nameSegments = creditor.Name.Split(' ').ToList();
            // Split always returns at least one element for a non-empty string, so there is always
            // a last segment to remove.
            nameSegments.RemoveAt(nameSegments.Count() - 1);
            return string.Join(" ", nameSegments);
        }

        /// <summary>
        /// Maps a SIPS bank account back to the application's DTO and returns null for a null
        /// account. Only the identity, name, number, sort code, BIC, IBAN and currency are copied;
        /// account type, status and roll number are not.
        /// </summary>
        internal BankAccountDTO Map(IBankAccount account)
        {
            if (account == null) return null;
            // The sort code loses its dashes here too, so both directions use the same undashed
            // form, and a null SortCode throws NullReferenceException. The currency is converted
            // through the currency switch.
            return new Payments.AppServices.Interfaces.BankAccountDTO
            {
                UUID = account.UUID,
                AccountName = account.Name,
                AccountNumber = account.AccountNumber,
                SortCode = account.SortCode.Replace("-", ""),
                BIC = account.BIC,
                IBAN = account.IBAN,
                Currency = this.Map(account.Currency)
            };
        }

        /// <summary>
        /// A payroll building society account is a building society account, a payroll bank account
        /// a current account; anything else becomes Undefined.
        /// </summary>
        internal SvcModel.BankAccountType Map(AppBankAccountType value)
        {
            switch (value)
            {
                case AppBankAccountType.BuildingSocietyAccount:
                    return SvcModel.BankAccountType.BuildingSociety;
                case AppBankAccountType.BankAccount:
                    return SvcModel.BankAccountType.Current;
                // Any other value falls through to Undefined instead of throwing, including a
                // number that matches no declared member.
                default:
                    return SvcModel.BankAccountType.Undefined;
            }
        }

        /// <summary>
        /// Validated is Valid and NotValidated is Failed. Every other validation status becomes
        /// Unknown.
        /// </summary>
        internal SvcModel.BankAccountStatus Map(ValidationStatus value)
        {
            switch (value)
            {
                case ValidationStatus.Validated: return SvcModel.BankAccountStatus.Valid;
                case ValidationStatus.NotValidated: return SvcModel.BankAccountStatus.Failed;
                // No value is rejected here; anything other than the two named statuses gives
                // Unknown.
                default: return SvcModel.BankAccountStatus.Unknown;
            }
        }

        /// <summary>
        /// Converts the application's currency enum to the SIPS currency enum by matching member
        /// names, so the two enums may give the same code different underlying numbers. Each listed
        /// code maps to the member with the same name.
        /// </summary>
        internal CurrencyCode Map(ISO4217 value)
        {
            switch (value)
            {
                case ISO4217.ALL: return CurrencyCode.ALL;
                case ISO4217.DZD: return CurrencyCode.DZD;
                case ISO4217.ARS: return CurrencyCode.ARS;
                case ISO4217.AUD: return CurrencyCode.AUD;
                case ISO4217.BSD: return CurrencyCode.BSD;
                case ISO4217.BHD: return CurrencyCode.BHD;
                case ISO4217.BDT: return CurrencyCode.BDT;
                case ISO4217.AMD: return CurrencyCode.AMD;
                case ISO4217.BBD: return CurrencyCode.BBD;
                case ISO4217.BMD: return CurrencyCode.BMD;
                case ISO4217.BTN: return CurrencyCode.BTN;
                case ISO4217.BOB: return CurrencyCode.BOB;
                case ISO4217.BWP: return CurrencyCode.BWP;
                case ISO4217.BZD: return CurrencyCode.BZD;
                case ISO4217.SBD: return CurrencyCode.SBD;
                case ISO4217.BND: return CurrencyCode.BND;
                case ISO4217.MMK: return CurrencyCode.MMK;
                case ISO4217.BIF: return CurrencyCode.BIF;
                case ISO4217.KHR: return CurrencyCode.KHR;
                case ISO4217.CAD: return CurrencyCode.CAD;
                case ISO4217.CVE: return CurrencyCode.CVE;
                case ISO4217.KYD: return CurrencyCode.KYD;
                case ISO4217.LKR: return CurrencyCode.LKR;
                case ISO4217.CLP: return CurrencyCode.CLP;
                case ISO4217.CNY: return CurrencyCode.CNY;
                case ISO4217.COP: return CurrencyCode.COP;
                case ISO4217.KMF: return CurrencyCode.KMF;
                case ISO4217.CRC: return CurrencyCode.CRC;
                case ISO4217.HRK: return CurrencyCode.HRK;
                case ISO4217.CUP: return CurrencyCode.CUP;
                case ISO4217.CZK: return CurrencyCode.CZK;
                case ISO4217.DKK: return CurrencyCode.DKK;
                case ISO4217.DOP: return CurrencyCode.DOP;
                case ISO4217.ETB: return CurrencyCode.ETB;
                case ISO4217.ERN: return CurrencyCode.ERN;
                case ISO4217.FKP: return CurrencyCode.FKP;
                case ISO4217.FJD: return CurrencyCode.FJD;
                case ISO4217.DJF: return CurrencyCode.DJF;
                case ISO4217.GMD: return CurrencyCode.GMD;
                case ISO4217.GIP: return CurrencyCode.GIP;
                case ISO4217.GTQ: return CurrencyCode.GTQ;
                case ISO4217.GNF: return CurrencyCode.GNF;
                case ISO4217.GYD: return CurrencyCode.GYD;
                case ISO4217.HTG: return CurrencyCode.HTG;
                case ISO4217.HNL: return CurrencyCode.HNL;
                case ISO4217.HKD: return CurrencyCode.HKD;
                case ISO4217.HUF: return CurrencyCode.HUF;
                case ISO4217.ISK: return CurrencyCode.ISK;
                case ISO4217.INR: return CurrencyCode.INR;
                case ISO4217.IDR: return CurrencyCode.IDR;
                case ISO4217.IRR: return CurrencyCode.IRR;
                case ISO4217.IQD: return CurrencyCode.IQD;
                case ISO4217.ILS: return CurrencyCode.ILS;
                case ISO4217.JMD: return CurrencyCode.JMD;
                case ISO4217.JPY: return CurrencyCode.JPY;
                case ISO4217.KZT: return CurrencyCode.KZT;
                case ISO4217.JOD: return CurrencyCode.JOD;
                case ISO4217.KES: return CurrencyCode.KES;
                case ISO4217.KPW: return CurrencyCode.KPW;
                case ISO4217.KRW: return CurrencyCode.KRW;
                case ISO4217.KWD: return CurrencyCode.KWD;
                case ISO4217.KGS: return CurrencyCode.KGS;
                case ISO4217.LAK: return CurrencyCode.LAK;
                case ISO4217.LBP: return CurrencyCode.LBP;
                case ISO4217.LSL: return CurrencyCode.LSL;
                case ISO4217.LVL: return CurrencyCode.LVL;
                case ISO4217.LRD: return CurrencyCode.LRD;
                case ISO4217.LYD: return CurrencyCode.LYD;
                case ISO4217.LTL: return CurrencyCode.LTL;
                case ISO4217.MOP: return CurrencyCode.MOP;
                case ISO4217.MWK: return CurrencyCode.MWK;
                case ISO4217.MYR: return CurrencyCode.MYR;
                case ISO4217.MVR: return CurrencyCode.MVR;
                case ISO4217.MUR: return CurrencyCode.MUR;
                case ISO4217.MXN: return CurrencyCode.MXN;
                case ISO4217.MNT: return CurrencyCode.MNT;
                case ISO4217.MDL: return CurrencyCode.MDL;
                case ISO4217.MAD: return CurrencyCode.MAD;
                case ISO4217.OMR: return CurrencyCode.OMR;
                case ISO4217.NAD: return CurrencyCode.NAD;
                case ISO4217.NPR: return CurrencyCode.NPR;
                case ISO4217.ANG: return CurrencyCode.ANG;
                case ISO4217.AWG: return CurrencyCode.AWG;
                case ISO4217.VUV: return CurrencyCode.VUV;
                case ISO4217.NZD: return CurrencyCode.NZD;
                case ISO4217.NIO: return CurrencyCode.NIO;
                case ISO4217.NGN: return CurrencyCode.NGN;
                case ISO4217.NOK: return CurrencyCode.NOK;
                case ISO4217.PKR: return CurrencyCode.PKR;
                case ISO4217.PAB: return CurrencyCode.PAB;
                case ISO4217.PGK: return CurrencyCode.PGK;
                case ISO4217.PYG: return CurrencyCode.PYG;
                case ISO4217.PEN: return CurrencyCode.PEN;
                case ISO4217.PHP: return CurrencyCode.PHP;
                case ISO4217.QAR: return CurrencyCode.QAR;
                case ISO4217.RUB: return CurrencyCode.RUB;
                case ISO4217.RWF: return CurrencyCode.RWF;
                case ISO4217.SHP: return CurrencyCode.SHP;
                case ISO4217.SAR: return CurrencyCode.SAR;
                case ISO4217.SCR: return CurrencyCode.SCR;
                case ISO4217.SLL: return CurrencyCode.SLL;
                case ISO4217.SGD: return CurrencyCode.SGD;
                case ISO4217.VND: return CurrencyCode.VND;
                case ISO4217.SOS: return CurrencyCode.SOS;
                case ISO4217.ZAR: return CurrencyCode.ZAR;
                case ISO4217.SSP: return CurrencyCode.SSP;
                case ISO4217.SZL: return CurrencyCode.SZL;
                case ISO4217.SEK: return CurrencyCode.SEK;
                case ISO4217.CHF: return CurrencyCode.CHF;
                case ISO4217.SYP: return CurrencyCode.SYP;
                case ISO4217.THB: return CurrencyCode.THB;
                case ISO4217.TTD: return CurrencyCode.TTD;
                case ISO4217.AED: return CurrencyCode.AED;
                case ISO4217.TND: return CurrencyCode.TND;
                case ISO4217.UGX: return CurrencyCode.UGX;
                case ISO4217.MKD: return CurrencyCode.MKD;
                case ISO4217.EGP: return CurrencyCode.EGP;
                case ISO4217.GBP: return CurrencyCode.GBP;
                case ISO4217.TZS: return CurrencyCode.TZS;
                case ISO4217.USD: return CurrencyCode.USD;
                case ISO4217.UYU: return CurrencyCode.UYU;
                case ISO4217.UZS: return CurrencyCode.UZS;
                case ISO4217.WST: return CurrencyCode.WST;
                case ISO4217.YER: return CurrencyCode.YER;
                case ISO4217.TWD: return CurrencyCode.TWD;
                case ISO4217.CUC: return CurrencyCode.CUC;
                case ISO4217.TMT: return CurrencyCode.TMT;
                case ISO4217.GHS: return CurrencyCode.GHS;
                case ISO4217.VEF: return CurrencyCode.VEF;
                case ISO4217.SDG: return CurrencyCode.SDG;
                case ISO4217.RSD: return CurrencyCode.RSD;
                case ISO4217.MZN: return CurrencyCode.MZN;
                case ISO4217.AZN: return CurrencyCode.AZN;
                case ISO4217.RON: return CurrencyCode.RON;
                case ISO4217.TRY: return CurrencyCode.TRY;
                case ISO4217.XAF: return CurrencyCode.XAF;
                case ISO4217.XCD: return CurrencyCode.XCD;
                case ISO4217.ZMW: return CurrencyCode.ZMW;
                case ISO4217.SRD: return CurrencyCode.SRD;
                case ISO4217.COU: return CurrencyCode.COU;
                case ISO4217.AFN: return CurrencyCode.AFN;
                case ISO4217.TJS: return CurrencyCode.TJS;
                case ISO4217.AOA: return CurrencyCode.AOA;
                case ISO4217.BYR: return CurrencyCode.BYR;
                case ISO4217.BGN: return CurrencyCode.BGN;
                case ISO4217.CDF: return CurrencyCode.CDF;
                case ISO4217.BAM: return CurrencyCode.BAM;
                case ISO4217.EUR: return CurrencyCode.EUR;
                case ISO4217.UAH: return CurrencyCode.UAH;
                case ISO4217.GEL: return CurrencyCode.GEL;
                case ISO4217.BOV: return CurrencyCode.BOV;
                case ISO4217.PLN: return CurrencyCode.PLN;
                case ISO4217.BRL: return CurrencyCode.BRL;
                case ISO4217.CLF: return CurrencyCode.CLF;
                // A currency missing from the list is not rejected but quietly becomes GBP, the
                // same currency that Payment always uses.
                default: return CurrencyCode.GBP;
            }
        }

        /// <summary>
        /// Converts a SIPS currency back to the application's enum by member name. A code listed in
        /// both switches gives back its original value after a round trip, for example EUR to EUR
        /// to EUR.
        /// </summary>
        internal ISO4217 Map(CurrencyCode value)
        {
            switch (value)
            {
                case CurrencyCode.ALL: return ISO4217.ALL;
                case CurrencyCode.DZD: return ISO4217.DZD;
                case CurrencyCode.ARS: return ISO4217.ARS;
                case CurrencyCode.AUD: return ISO4217.AUD;
                case CurrencyCode.BSD: return ISO4217.BSD;
                case CurrencyCode.BHD: return ISO4217.BHD;
                case CurrencyCode.BDT: return ISO4217.BDT;
                case CurrencyCode.AMD: return ISO4217.AMD;
                case CurrencyCode.BBD: return ISO4217.BBD;
                case CurrencyCode.BMD: return ISO4217.BMD;
                case CurrencyCode.BTN: return ISO4217.BTN;
                case CurrencyCode.BOB: return ISO4217.BOB;
                case CurrencyCode.BWP: return ISO4217.BWP;
                case CurrencyCode.BZD: return ISO4217.BZD;
                case CurrencyCode.SBD: return ISO4217.SBD;
                case CurrencyCode.BND: return ISO4217.BND;
                case CurrencyCode.MMK: return ISO4217.MMK;
                case CurrencyCode.BIF: return ISO4217.BIF;
                case CurrencyCode.KHR: return ISO4217.KHR;
                case CurrencyCode.CAD: return ISO4217.CAD;
                case CurrencyCode.CVE: return ISO4217.CVE;
                case CurrencyCode.KYD: return ISO4217.KYD;
                case CurrencyCode.LKR: return ISO4217.LKR;
                case CurrencyCode.CLP: return ISO4217.CLP;
                case CurrencyCode.CNY: return ISO4217.CNY;
                case CurrencyCode.COP: return ISO4217.COP;
                case CurrencyCode.KMF: return ISO4217.KMF;
                case CurrencyCode.CRC: return ISO4217.CRC;
                case CurrencyCode.HRK: return ISO4217.HRK;
                case CurrencyCode.CUP: return ISO4217.CUP;
                case CurrencyCode.CZK: return ISO4217.CZK;
                case CurrencyCode.DKK: return ISO4217.DKK;
                case CurrencyCode.DOP: return ISO4217.DOP;
                case CurrencyCode.ETB: return ISO4217.ETB;
                case CurrencyCode.ERN: return ISO4217.ERN;
                case CurrencyCode.FKP: return ISO4217.FKP;
                case CurrencyCode.FJD: return ISO4217.FJD;
                case CurrencyCode.DJF: return ISO4217.DJF;
                case CurrencyCode.GMD: return ISO4217.GMD;
                case CurrencyCode.GIP: return ISO4217.GIP;
                case CurrencyCode.GTQ: return ISO4217.GTQ;
                case CurrencyCode.GNF: return ISO4217.GNF;
                case CurrencyCode.GYD: return ISO4217.GYD;
                case CurrencyCode.HTG: return ISO4217.HTG;
                case CurrencyCode.HNL: return ISO4217.HNL;
                case CurrencyCode.HKD: return ISO4217.HKD;
                case CurrencyCode.HUF: return ISO4217.HUF;
                case CurrencyCode.ISK: return ISO4217.ISK;
                case CurrencyCode.INR: return ISO4217.INR;
                case CurrencyCode.IDR: return ISO4217.IDR;
                case CurrencyCode.IRR: return ISO4217.IRR;
                case CurrencyCode.IQD: return ISO4217.IQD;
                case CurrencyCode.ILS: return ISO4217.ILS;
                case CurrencyCode.JMD: return ISO4217.JMD;
                case CurrencyCode.JPY: return ISO4217.JPY;
                case CurrencyCode.KZT: return ISO4217.KZT;
                case CurrencyCode.JOD: return ISO4217.JOD;
                case CurrencyCode.KES: return ISO4217.KES;
                case CurrencyCode.KPW: return ISO4217.KPW;
                case CurrencyCode.KRW: return ISO4217.KRW;
                case CurrencyCode.KWD: return ISO4217.KWD;
                case CurrencyCode.KGS: return ISO4217.KGS;
                case CurrencyCode.LAK: return ISO4217.LAK;
                case CurrencyCode.LBP: return ISO4217.LBP;
                case CurrencyCode.LSL: return ISO4217.LSL;
                case CurrencyCode.LVL: return ISO4217.LVL;
                case CurrencyCode.LRD: return ISO4217.LRD;
                case CurrencyCode.LYD: return ISO4217.LYD;
                case CurrencyCode.LTL: return ISO4217.LTL;
                case CurrencyCode.MOP: return ISO4217.MOP;
                case CurrencyCode.MWK: return ISO4217.MWK;
                case CurrencyCode.MYR: return ISO4217.MYR;
                case CurrencyCode.MVR: return ISO4217.MVR;
                case CurrencyCode.MUR: return ISO4217.MUR;
                case CurrencyCode.MXN: return ISO4217.MXN;
                case CurrencyCode.MNT: return ISO4217.MNT;
                case CurrencyCode.MDL: return ISO4217.MDL;
                case CurrencyCode.MAD: return ISO4217.MAD;
                case CurrencyCode.OMR: return ISO4217.OMR;
                case CurrencyCode.NAD: return ISO4217.NAD;
                case CurrencyCode.NPR: return ISO4217.NPR;
                case CurrencyCode.ANG: return ISO4217.ANG;
                case CurrencyCode.AWG: return ISO4217.AWG;
                case CurrencyCode.VUV: return ISO4217.VUV;
                case CurrencyCode.NZD: return ISO4217.NZD;
                case CurrencyCode.NIO: return ISO4217.NIO;
                case CurrencyCode.NGN: return ISO4217.NGN;
                case CurrencyCode.NOK: return ISO4217.NOK;
                case CurrencyCode.PKR: return ISO4217.PKR;
                case CurrencyCode.PAB: return ISO4217.PAB;
                case CurrencyCode.PGK: return ISO4217.PGK;
                case CurrencyCode.PYG: return ISO4217.PYG;
                case CurrencyCode.PEN: return ISO4217.PEN;
                case CurrencyCode.PHP: return ISO4217.PHP;
                case CurrencyCode.QAR: return ISO4217.QAR;
                case CurrencyCode.RUB: return ISO4217.RUB;
                case CurrencyCode.RWF: return ISO4217.RWF;
                case CurrencyCode.SHP: return ISO4217.SHP;
                case CurrencyCode.SAR: return ISO4217.SAR;
                case CurrencyCode.SCR: return ISO4217.SCR;
                case CurrencyCode.SLL: return ISO4217.SLL;
                case CurrencyCode.SGD: return ISO4217.SGD;
                case CurrencyCode.VND: return ISO4217.VND;
                case CurrencyCode.SOS: return ISO4217.SOS;
                case CurrencyCode.ZAR: return ISO4217.ZAR;
                case CurrencyCode.SSP: return ISO4217.SSP;
                case CurrencyCode.SZL: return ISO4217.SZL;
                case CurrencyCode.SEK: return ISO4217.SEK;
                case CurrencyCode.CHF: return ISO4217.CHF;
                case CurrencyCode.SYP: return ISO4217.SYP;
                case CurrencyCode.THB: return ISO4217.THB;
                case CurrencyCode.TTD: return ISO4217.TTD;
                case CurrencyCode.AED: return ISO4217.AED;
                case CurrencyCode.TND: return ISO4217.TND;
                case CurrencyCode.UGX: return ISO4217.UGX;
                case CurrencyCode.MKD: return ISO4217.MKD;
                case CurrencyCode.EGP: return ISO4217.EGP;
                case CurrencyCode.GBP: return ISO4217.GBP;
                case CurrencyCode.TZS: return ISO4217.TZS;
                case CurrencyCode.USD: return ISO4217.USD;
                case CurrencyCode.UYU: return ISO4217.UYU;
                case CurrencyCode.UZS: return ISO4217.UZS;
                case CurrencyCode.WST: return ISO4217.WST;
                case CurrencyCode.YER: return ISO4217.YER;
                case CurrencyCode.TWD: return ISO4217.TWD;
                case CurrencyCode.CUC: return ISO4217.CUC;
                case CurrencyCode.TMT: return ISO4217.TMT;
                case CurrencyCode.GHS: return ISO4217.GHS;
                case CurrencyCode.VEF: return ISO4217.VEF;
                case CurrencyCode.SDG: return ISO4217.SDG;
                case CurrencyCode.RSD: return ISO4217.RSD;
                case CurrencyCode.MZN: return ISO4217.MZN;
                case CurrencyCode.AZN: return ISO4217.AZN;
                case CurrencyCode.RON: return ISO4217.RON;
                case CurrencyCode.TRY: return ISO4217.TRY;
                case CurrencyCode.XAF: return ISO4217.XAF;
                case CurrencyCode.XCD: return ISO4217.XCD;
                case CurrencyCode.ZMW: return ISO4217.ZMW;
                case CurrencyCode.SRD: return ISO4217.SRD;
                case CurrencyCode.COU: return ISO4217.COU;
                case CurrencyCode.AFN: return ISO4217.AFN;
                case CurrencyCode.TJS: return ISO4217.TJS;
                case CurrencyCode.AOA: return ISO4217.AOA;
                case CurrencyCode.BYR: return ISO4217.BYR;
                case CurrencyCode.BGN: return ISO4217.BGN;
                case CurrencyCode.CDF: return ISO4217.CDF;
                case CurrencyCode.BAM: return ISO4217.BAM;
                case CurrencyCode.EUR: return ISO4217.EUR;
                case CurrencyCode.UAH: return ISO4217.UAH;
                case CurrencyCode.GEL: return ISO4217.GEL;
                case CurrencyCode.BOV: return ISO4217.BOV;
                case CurrencyCode.PLN: return ISO4217.PLN;
                case CurrencyCode.BRL: return ISO4217.BRL;
                case CurrencyCode.CLF: return ISO4217.CLF;
                // As in the other direction, any SIPS currency that is not listed becomes GBP.
                default: return ISO4217.GBP;
            }
        }

        /// <summary>
        /// Converts a status by its underlying number rather than by name, so both enums must keep
        /// matching values. A number with no matching member is passed on as it is, without an
        /// exception.
        /// </summary>
        internal SvcModel.CreditorStatus Map(SDK.API.Interfaces.Enumerations.CreditorStatus payrollStatus)
        {
            return (SvcModel.CreditorStatus)payrollStatus;
        }

        /// <summary>
        /// Reverse of the cast above; for example, a SIPS status whose value is 2 becomes whichever
        /// application status is numbered 2.
        /// </summary>
        internal SDK.API.Interfaces.Enumerations.CreditorStatus Map(SvcModel.CreditorStatus sipsStatus)
        {
            return (SDK.API.Interfaces.Enumerations.CreditorStatus)sipsStatus;
        }

        /// <summary>
        /// Transaction statuses are also converted by number, so a value missing from the
        /// application enum passes through unchanged instead of failing.
        /// </summary>
        internal SDK.API.Interfaces.Enumerations.TransactionStatus Map(CreditTransferTransactionStatus sipsStatus)
        {
            return (SDK.API.Interfaces.Enumerations.TransactionStatus)sipsStatus;
        }

        /// <summary>
        /// Builds the list of known country codes with their descriptions
        /// </summary>
        /// <returns>A collection of country codes</returns>
        internal ICollection<Payments.AppServices.Interfaces.CountryCodeDTO> GetCountryCodes()
        {
            // A new collection is filled on every call, so callers may change the result without
            // touching later calls.
            var countries = new Collection<Payments.AppServices.Interfaces.CountryCodeDTO>();
            // Enum.GetValues returns the members in order of their underlying values. Each entry
            // stores the member name as Code and its Description() text, which is the text that
            // Creditor compares against a payee's country.
            foreach (ISOCountryCodes code in Enum.GetValues(typeof(ISOCountryCodes)))
                countries.Add(new CountryCodeDTO
                {
                    Code = code.ToString(),
                    Description = code.Description()
                });

            // The result contains one entry for each value that GetValues returns for
            // ISOCountryCodes.
            return countries;
        }
    }
}
