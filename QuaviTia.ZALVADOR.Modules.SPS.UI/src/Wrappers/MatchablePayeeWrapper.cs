/*
 * Wraps a matchable payee DTO as a selectable item, exposing its name, reference and NI number
 * properties plus display text built from its bank accounts. The five bank-detail properties share
 * one lazy build: whichever of them is read first runs BuildAccountNumberSortCodes, which fills
 * every bank-detail field from DTO.BankAccounts in a single pass and then sets a flag so later
 * reads return the stored values. Sort codes are shown hyphenated through FormatSortCode. The
 * class is abstract, so each concrete payee wrapper supplies its own DTO type.
 */
using Payments.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Driud = Druid.MVVM.WPF.Helpers.EnumHelper;

namespace SPS.UI.Wrappers
{
    public abstract class MatchablePayeeWrapper<T>
        : SelectableWrapperBase<T>
        where T : MatchablePayeeDTO, IDTO
    {
        /// <summary>
        /// Set only at the end of BuildAccountNumberSortCodes; while it is false, each bank-detail
        /// getter triggers a build. Once it is true, later changes to DTO.BankAccounts no longer
        /// show in those properties.
        /// </summary>
        private bool _builtBankDetails;

        public MatchablePayeeWrapper(T dto)
            : base(dto)
        {
            // Selection is cleared before Save is called in the constructor.
            IsSelected = false;
            Save();
        }

        #region Properties

        private int? _employeeReference;
        public int? EmployeeReference
        {
            get => _employeeReference;
            set => Set(() => EmployeeReference, ref _employeeReference, value);
        }

        private string _name;
        public string Name
        {
            get => _name;
            set => Set(() => Name, ref _name, value);
        }

        private string _firstName;
        public string FirstName
        {
            get => _firstName;
            set => Set(() => FirstName, ref _firstName, value);
        }

        private string _lastName;
        public string LastName
        {
            get => _lastName;
            set => Set(() => LastName, ref _lastName, value);
        }

        private string _niNumber;
        public string NiNumber
        {
            get => _niNumber;
            set => Set(() => NiNumber, ref _niNumber, value);
        }

        /// <summary>
        /// Starts empty and is only appended to, so the build must run only once or the text would
        /// repeat.
        /// </summary>
        private string _accountNumbers = string.Empty;
        public string AccountNumber
        {
            get
            {
                if (!_builtBankDetails)
                {
                    BuildAccountNumberSortCodes();
                }

                return _accountNumbers;
            }
        }

        private ObservableCollection<string> _accountPriority = new ObservableCollection<string>();
        public ObservableCollection<string> AccountPriority
        {
            get
            {
                if (!_builtBankDetails)
                {
                    BuildAccountNumberSortCodes();
                }

                return _accountPriority;
            }
        }

        private string _sortCode = string.Empty;
        public string SortCode
        {
            get
            {
                if (!_builtBankDetails)
                {
                    BuildAccountNumberSortCodes();
                }

                return _sortCode;
            }
        }

        private ObservableCollection<string> _sortCodeAccountNumber = new ObservableCollection<string>();
        public ObservableCollection<string> SortCodeAccountNumber
        {
            get
            {
                if (!_builtBankDetails)
                {
                    BuildAccountNumberSortCodes();
                }

                return _sortCodeAccountNumber;
            }
        }

        private ObservableCollection<string> _bicIBAN = new ObservableCollection<string>();
        public ObservableCollection<string> BICIBAN
        {
            get
            {
                if (!_builtBankDetails)
                {
                    BuildAccountNumberSortCodes();
                }

                return _bicIBAN;
            }
        }

        #endregion Properties

        #region Private Methods

        /// <summary>
        /// Walks the accounts in order. AccountNumber and SortCode get one line per account, and
        /// the first flag keeps a newline from going before the first entry. Each sort code with
        /// its account number and each BIC with its IBAN becomes one collection entry, with the two
        /// parts on separate lines. Entries that are blank are skipped, so these collections can
        /// hold fewer items than there are accounts.
        /// </summary>
        private void BuildAccountNumberSortCodes()
        {
            bool first = true;

            foreach (var bankAccount in DTO.BankAccounts)
            {
                if (!first)
                {
                    _accountNumbers += Environment.NewLine;
                    _sortCode += Environment.NewLine;
                }

                var sortCode = FormatSortCode(bankAccount.SortCode);
                _accountNumbers += bankAccount.AccountNumber;
                _sortCode += sortCode;

                // The newline is added only when a sort code exists, so an account without one
                // gives just its account number and no empty first line.
                var sortCodeAccountNumber = string.Format("{0}{1}{2}",
                    sortCode,
                    string.IsNullOrEmpty(sortCode) ? string.Empty : Environment.NewLine,
                    bankAccount.AccountNumber);

                if (!string.IsNullOrWhiteSpace(sortCodeAccountNumber))
                {
                    _sortCodeAccountNumber.Add(sortCodeAccountNumber);
                }

                var bicIban = string.Format("{0}{1}{2}",
                    bankAccount.BIC,
                    string.IsNullOrEmpty(bankAccount.BIC) ? string.Empty : Environment.NewLine,
                    bankAccount.IBAN);

                if (!string.IsNullOrWhiteSpace(bicIban))
                {
                    _bicIBAN.Add(bicIban);
                }

                // Priority descriptions are collected only when there is more than one account; a
                // single account leaves AccountPriority empty.
                var prio = DTO.BankAccounts.Count > 1
                    ? Driud.GetEnumDescription(bankAccount.AccountPriority)
                    : string.Empty;

                if (!string.IsNullOrWhiteSpace(prio))
                {
                    _accountPriority.Add(prio);
                }

                first = false;
            }

            _builtBankDetails = true;
        }

        /// <summary>
        /// Hyphenates a bare six-character code. For example, "112233" becomes "11-2233" after the
        /// first insert and "11-22-33" after the second; index 5 allows for the hyphen already
        /// added. Null, empty, already hyphenated or other-length values are returned unchanged.
        /// </summary>
        private string FormatSortCode(string sortCode)
        {
            if (!string.IsNullOrEmpty(sortCode)
                && !sortCode.Contains("-")
                && sortCode.Length == 6)
            {
                sortCode = sortCode.Insert(2, "-");
                sortCode = sortCode.Insert(5, "-");
            }

            return sortCode;
        }

        #endregion Private Methods
    }
}
