/*
 * Serves fake payee data from memory through the payee-operation interfaces. Query methods first
 * call InitialisePayees, which builds 200 payees and 5 reconciliation records once and then reuses
 * the same lists. Because the lists are reused, edits from SuppressAlert and DeleteEmployeePayee
 * last for the life of the instance. CreateDTO fills the fields that both record kinds share, and
 * CreatePayee adds status, message and creditor type on top. Several methods block with
 * Thread.Sleep before answering, and the approved-employee summary comes from a fixed static list.
 */
using Payments.AppServices.Interfaces;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace SPS.UI.DesignTime
{
    public class DesignTimePayeeOperations : IPayeeOperations, ILocalPayeeOperations, IRemotePayeeOperations
    {
        /// <summary>
        /// CreatePayee picks each payee's status uniformly from this array, so a status listed
        /// twice is twice as likely.
        /// </summary>
        private CreditorStatus[] _statuses;
        /// <summary>
        /// CreateDTO, MakeBankAccount and CreatePayee all draw from this one generator in creation
        /// order.
        /// </summary>
        private Random _random;
        private List<CountryCodeDTO> _codes;
        private List<PayeeDTO> _payees;

        /// <summary>
        /// These records are built with reconcile true, so they have no EmployeeReference, and only
        /// the reconciliation methods return them.
        /// </summary>
        public List<MatchablePayeeDTO> _reconciliePayees;

        public IResult<ICollection<CountryCodeDTO>> GetCountryCodes()
        {
            return new DesignTimeResult<ICollection<CountryCodeDTO>>() { Data = _codes };
        }

        public IResult<ICollection<PayeeDTO>> GetPayees()
        {
            InitialisePayees();

            // Blocks the calling thread for two seconds. The same list instance comes back on
            // every call, so earlier edits show.
            Thread.Sleep(2000);
            return new DesignTimeResult<ICollection<PayeeDTO>>() { Data = _payees };
        }

        private void InitialisePayees()
        {
            // Each list is built only while it is still null.
            if (_payees == null)
            {
                _payees = new List<PayeeDTO>();

                //Create 200 fake records
                for (int i = 0; i < 200; i++)
                {
                    _payees.Add(CreatePayee(i));
                }
            }

            if (_reconciliePayees == null)
            {
                _reconciliePayees = new List<MatchablePayeeDTO>();
                for (int i = 0; i < 5; i++)
                {
                    // These use a bare MatchablePayeeDTO rather than CreatePayee, so they get no
                    // status, message or creditor type.
                    _reconciliePayees.Add(CreateDTO(i, new MatchablePayeeDTO(), true));
                }
            }
        }

        public MatchablePayeeDTO CreateDTO(int i, MatchablePayeeDTO dto, bool reconcile = false)
        {
            dto.UID = new DesignTimeUID() { Value = i.ToString() };
            // Index 0 stands for the tax collector. It has no NI number, and CreatePayee gives it
            // CreditorType.CollectorOfTaxes.
            dto.FirstName = i == 0 ? "HMRC" : "David";
            dto.LastName = i == 0 ? "-" : $"the {i}";

            // Other records take the index itself, so the index-0 payee has reference 0.
            dto.EmployeeReference = reconcile ? default(int?) : i;

            // The upper bound of Next is exclusive, which gives six digits from 100000 to 999999.
            dto.NiNumber = i == 0 ? "-" : $"AA{_random.Next(100000, 1000000)}B";

            var accounts = new List<BankAccountDTO> { MakeBankAccount(i, false) };
            // Only multiples of 7 above zero get a second, Secondary account. For example, indices
            // 7 and 14 have two accounts, while index 0 has one.
            if (i != 0 && i % 7 == 0)
            {
                accounts.Add(MakeBankAccount(i, true));
            }

            dto.BankAccounts = accounts;
            return dto;
        }

        private BankAccountDTO MakeBankAccount(int i, bool secondary)
        {
            var account = new BankAccountDTO();
            account.AccountPriority = (secondary) ? BankAccountPriority.Secondary : BankAccountPriority.Primary;
            // This gives eight digits, from 10000000 to 99999998.
            account.AccountNumber = _random.Next(10000000, 99999999).ToString();

            // Each pair is from 10 to 98.
            account.SortCode = $"{_random.Next(10, 99)}-{_random.Next(10, 99)}-{_random.Next(10, 99)}";


            // Every third index above zero gets a BIC and IBAN on each of its accounts; index 21
            // has them on both of its accounts. Other indices get empty strings.
            account.BIC = (i != 0 && i % 3 == 0) ? "RBOSGB2L" : string.Empty;
            // The format specifiers zero-pad each piece, so 5 becomes 05 or 0005.
            account.IBAN = (i != 0 && i % 3 == 0) ? $"GB{_random.Next(1, 99):00} RBOS {_random.Next(1, 9999):0000} {_random.Next(1, 9999):0000} {_random.Next(1, 9999):0000}" : string.Empty; ;
            return account;
        }

        public PayeeDTO CreatePayee(int i, bool reconcile = false)
        {
            // CreateDTO returns its argument, so the cast yields the same PayeeDTO it filled.
            var t = CreateDTO(i, new PayeeDTO(), reconcile) as PayeeDTO;

            t.UUID = Guid.NewGuid();

            // Next(0, Length) stays within the array's indices. With an empty array, Next(0, 0)
            // returns 0 and ElementAt throws.
            var result = _statuses.ElementAt(_random.Next(0, _statuses.Length));
            t.Status = result;

            var message = System.String.Empty;
            // Status takes precedence. For example, index 6 with OnHold gets the on-hold text,
            // while index 6 with another status gets the SIPS text and index 5 gets null.
            if (result == CreditorStatus.OnHold)
            {
                message = "Why would you want to do something like that?";
            }
            else if (result == CreditorStatus.InvalidPayeeDetails)
            {
                message = "Sort code is invalid for this account number";
            }
            else
            {
                message = (i != 0 && i % 3 == 0) ? "This is a message from SIPS..." : null;
            }

            t.Message = message;

            t.CreditorType = (i == 0) ? CreditorType.CollectorOfTaxes : CreditorType.Employee;

            return t;
        }

        public IResult<ICollection<PayeeDTO>> UpdatePayees(CommandOperation operation, IEnumerable<PayeeDTO> payees)
        {
            // Returns the input unchanged as a new list.
            return new DesignTimeResult<ICollection<PayeeDTO>>() { Data = payees.ToList() };
        }

        public IResult<Guid> CreateOrUpdateDataForCollectorOfTaxes(CommandOperation operation)
        {
            return new DesignTimeResult<Guid>() { Data = Guid.NewGuid() };
        }

        public IResult<bool> AnyApprovedEmployees(ICollection<int> employees)
        {
            // Returns true whatever employees are given.
            return new DesignTimeResult<bool>() { Data = true };
        }

        public IResult<Guid> CreateOrUpdateDataForEmployee(CommandOperation operation, params int[] refs)
        {
            return new DesignTimeResult<Guid>() { Data = Guid.NewGuid() };
        }

        /// <summary>
        /// Each word is reduced to its first letter, and then the last letter is dropped, which
        /// belongs to the surname. For example, "Ab Cd Ef" becomes "ACE" and then "AC". A one-word
        /// name yields a single letter and returns a space.
        /// </summary>
        private static string Initials(string fullname)
        {
            Regex regex = new Regex(@"(\b[a-zA-Z])[a-zA-Z]* ?");
            string abbreviation = regex.Replace(fullname, "$1");

            int endLength = abbreviation.Length - 1;
            if (abbreviation.Length > 1)
            {
                return abbreviation.Substring(0, endLength).ToUpper();
            }

            return " ";

        }

        private static string LastName(string fullname)
        {
            // Takes the text after the last space, so "Ab Cd" gives "Cd".
            return fullname.Split(' ').LastOrDefault();
        }

        private class PayeeExample
        {
            public int Reference { get; set; }
            public string Name { get; set; }
            public double PrimaryAmount { get; set; }
            public double SecondaryAmount { get; set; }
        }


        /// <summary>
        /// Adds one row per positive amount, so an example with only one nonzero amount contributes
        /// one row.
        /// </summary>
        private static Collection<UpdateRecordSummaryDTO> GenerateRecordSummaries(List<PayeeExample> examples)
        {
            Collection<UpdateRecordSummaryDTO> results1 = new Collection<UpdateRecordSummaryDTO>();
            foreach (var example in examples)
            {
                if (example.PrimaryAmount > 0)
                {
                    results1.Add(new UpdateRecordSummaryDTO()
                    {
                        Reference = example.Reference,
                        Surname = LastName(example.Name),
                        Initials = Initials(example.Name),
                        AccountPriority = BankAccountPriority.Primary,
                        Amount = example.PrimaryAmount
                    });
                }

                if (example.SecondaryAmount > 0)
                {
                    results1.Add(new UpdateRecordSummaryDTO()
                    {
                        Reference = example.Reference,
                        Surname = LastName(example.Name),
                        Initials = Initials(example.Name),
                        AccountPriority = BankAccountPriority.Secondary,
                        Amount = example.SecondaryAmount
                    });
                }
            }

            return results1;
        }

        public IResult<ICollection<UpdateRecordSummaryDTO>> ApprovedEmployees(ICollection<int> employees)
        {
            // The employees argument is ignored, and the same fixed summary is returned.
            return GetApprovedEmployees();
        }

        public static IResult<ICollection<UpdateRecordSummaryDTO>> GetApprovedEmployees()
        {
            // The post-increment assigns references 1 through 7 in list order.
            var index = 1;
            var examples = new List<PayeeExample>
            {
                new PayeeExample(){ Reference = index++, Name = "Inigo Montoya", PrimaryAmount = 42.0, SecondaryAmount = 43.0 },
                new PayeeExample(){ Reference = index++, Name = "Tristam Shandy", PrimaryAmount = 00.0, SecondaryAmount = 101.0 },
                new PayeeExample(){ Reference = index++, Name = "Ichabod Crane", PrimaryAmount = 01.0, SecondaryAmount = 00.0 },
                new PayeeExample(){ Reference = index++, Name = "Atticus Finch", PrimaryAmount = 10.0, SecondaryAmount = 20.0 },
                new PayeeExample(){ Reference = index++, Name = "Philip Pirrip", PrimaryAmount = 30.0, SecondaryAmount = 40.0 },
                new PayeeExample(){ Reference = index++, Name = "Patrick Bateman", PrimaryAmount = 50.0, SecondaryAmount = 60.0 },
                new PayeeExample(){ Reference = index++, Name = "Lyra Silvertongue Belacqua", PrimaryAmount = 70.0, SecondaryAmount = 80.0 },
            };

            // Two examples have one zero amount, so seven examples produce twelve rows.
            return new DesignTimeResult<ICollection<UpdateRecordSummaryDTO>>() { Data = GenerateRecordSummaries(examples) };
        }

        public IResult<ICollection<PayeeDTO>> SubmitPayeesForApproval(CommandOperation operation, ICollection<PayeeDTO> payees)
        {
            foreach (var payee in payees)
            {
                // This changes the caller's objects in place. The returned list is new but holds
                // those same objects.
                payee.Status = CreditorStatus.SubmittedForApproval;
            }

            Thread.Sleep(5000);

            return new DesignTimeResult<ICollection<PayeeDTO>>() { Data = payees.ToList() };
        }

        public IResult<ICollection<SipsPayeeDTO>> GetPayeesFromSips()
        {
            // No Data is set on this result.
            return new DesignTimeResult<ICollection<SipsPayeeDTO>>();
        }

        public IResult<int> GetCount(CreditorStatus[] statuses, bool includeSuppressed = true)
        {
            InitialisePayees();

            var count = _payees.Where(p =>
            {
                // When FailedInternalChecks is requested, any payee with IsAlertSuppressed is
                // dropped whatever its status. For example, with OnHold and FailedInternalChecks
                // requested, a suppressed OnHold payee is not counted. Otherwise only the status
                // match decides.
                var suppressed = true;
                if (statuses.Contains(CreditorStatus.FailedInternalChecks))
                    suppressed = !p.IsAlertSuppressed;

                return suppressed && statuses.Contains(p.Status);
            }).Count();
            return new DesignTimeResult<int>() { Data = count };
        }

        public IResult<ICollection<MatchablePayeeDTO>> GetPayeesForReconciliation()
        {
            InitialisePayees();

            // Blocks for three seconds and then returns the shared list itself.
            Thread.Sleep(3000);
            return new DesignTimeResult<ICollection<MatchablePayeeDTO>>() { Data = _reconciliePayees };
        }

        public IResult<int> GetPayeesForReconciliationCount()
        {
            InitialisePayees();

            return new DesignTimeResult<int>() { Data = _reconciliePayees.Count };
        }

        public IResult<bool> GetSynchronisationProblemsDetected()
        {
            InitialisePayees();

            // This is true after any initialisation, since five records are always created.
            return new DesignTimeResult<bool>() { Data = _reconciliePayees.Count > 0 };
        }

        public IResult SuppressAlert(CommandOperation operation, ICollection<PayeeDTO> payees)
        {
            foreach (var p in payees)
            {
                foreach (var item in _payees)
                {
                    // Every stored payee whose UID compares equal with == is marked, so duplicates
                    // are all marked.
                    if (p.UID == item.UID)
                    {
                        item.IsAlertSuppressed = true;
                    }
                }
            }

            return new DesignTimeResult();
        }

        /// <summary>
        /// Removes the payees of the given employees from the design-time list; true when any went.
        /// </summary>
        public IResult<bool> DeleteEmployeePayee(CommandOperation operation, params int[] refs)
        {
            InitialisePayees();
            // RemoveAll returns how many payees it took out. A ref of 0 also removes the index-0
            // tax-collector payee, since that payee carries reference 0.
            var removed = _payees.RemoveAll(p => p.EmployeeReference.HasValue && refs.Contains(p.EmployeeReference.Value));
            return new DesignTimeResult<bool>() { Data = removed > 0 };
        }

        public IResult<string> GetMessageForPayee(PayeeDTO payee)
        {
            Thread.Sleep(3000);
            // String concatenation treats a null Message as empty, so such a payee gives "...".
            return new DesignTimeResult<string>() { Data = payee.Message + "..." };
        }
    }
}
