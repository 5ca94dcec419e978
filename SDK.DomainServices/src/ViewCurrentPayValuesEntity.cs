/*
 * Holds one row of the view_currentpayvalues view as nullable column properties, each tied by its
 * AccessColumnSource string to a column of that name. The constructor zeroes most numeric columns,
 * so a new instance reads as an empty row, while strings, int? flags, dates and a few figures stay
 * null. Identity sits in two eagerly created fields: UID accepts only a
 * ViewCurrentPayValuesIdentifier, and Parent always returns the CompanyIdentifier made at
 * construction. Clone and GetHashCode cover the same column properties and leave the identifiers
 * out. Validate checks the UID before passing the rest to EntityValidator.
 */
using System;
using System.Collections.Generic;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;


using SDK.CrossCutting;
using SDK.DomainServices;

namespace SDK.DomainServices
{
    /// <summary>
    /// The view name and each AccessColumnSource string are the link to the data source. Renaming a
    /// C# property is only safe if its attribute string keeps the original column name.
    /// </summary>
    [AccessTableSource("view_currentpayvalues")]
    [MetadataType(typeof(ViewCurrentPayValuesEntityMetadata))]
    public class ViewCurrentPayValuesEntity : IDomainEntity
    {

        #region Variables
        /// <summary>
        /// Both identifiers are created eagerly, so a newly constructed entity never has a null UID
        /// or Parent.
        /// </summary>
        private ViewCurrentPayValuesIdentifier uid = new ViewCurrentPayValuesIdentifier();
        /// <summary>
        /// The field is typed CompanyIdentifier, but the Parent property exposes it only as
        /// IParentIdentifier. The concrete type held here is the one ParentIdentityType reports,
        /// and it cannot change because no setter writes this field.
        /// </summary>
        private CompanyIdentifier parent = new CompanyIdentifier();
        #endregion

        #region Properties
        #region UID
        /// <summary>
        /// Reads and writes go straight to the uid field with no copy. A caller holding the
        /// returned identifier therefore shares it with this entity, and any change made through
        /// that reference, if the identifier allows one, shows up here.
        /// </summary>
        public virtual IIdentifier UID
        {
            get
            {
                // The value comes back as IIdentifier, so code that needs the concrete identifier
                // must cast it back. IdentityType names the type to expect.
                return this.uid;
            }
            // Assigning null is accepted, and it is what Validate later reports. After such an
            // assignment UID reads as null until a new identifier is assigned or the Parent setter
            // runs.
            set
            {
                // The hard cast means only a ViewCurrentPayValuesIdentifier, or null, may be
                // assigned. Any other IIdentifier implementation throws InvalidCastException here
                // rather than being stored.
                this.uid = (ViewCurrentPayValuesIdentifier)value;
            }
        }
        #endregion
        
        #region Parent
        /// <summary>
        /// Parent and UID are independent. The parent field is never compared with the UID or
        /// copied into it, and HasParent reads neither of them.
        /// </summary>
        public virtual IParentIdentifier Parent
        {
            get
            {
                // This is always the instance created by the field initialiser, because nothing in
                // this class replaces the parent field.
                return this.parent;
            }
            // Any value is accepted without error, including null or another IParentIdentifier
            // type, so the setter gives no sign that nothing was stored. Read Parent back to see
            // the value actually held.
            set
            {
                // The assigned value is not stored. The parent field keeps the CompanyIdentifier
                // created at construction. The only effect of this setter is to give uid a new
                // identifier if it has been nulled.
                if (this.uid == null)
                {
                    // Example: after UID = null and then Parent = x, UID returns a fresh
                    // identifier, and Validate no longer yields the missing-UID message. Parent
                    // still returns the original CompanyIdentifier, not x.
                    this.uid = new ViewCurrentPayValuesIdentifier();
                }
            }
        }
        #endregion

        #region HasParent
        /// <summary>
        /// The getter returns true without reading the parent field, so it says nothing about what
        /// Parent holds. It reports true even on a freshly constructed entity.
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Every record in this view is treated as belonging to a company, matching
                // ParentIdentityType below.
                return true;
            }

        }
        #endregion

        #region IdentityType
        /// <summary>
        /// This matches the only type the UID setter accepts. Assigning an IIdentifier whose
        /// runtime type is neither this type nor derived from it fails in the setter's cast.
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(ViewCurrentPayValuesIdentifier);
            }
        }
        #endregion
        #region ParentIdentityType
        /// <summary>
        /// Reports the concrete type of the parent field. The Parent setter stores nothing, so
        /// passing it a value of another type never changes what this property describes.
        /// </summary>
        public virtual System.Type ParentIdentityType
        {
            get
            {
                return typeof(CompanyIdentifier);
            }
        }
        #endregion

        /// <summary>
        /// ProcessPeriod is not given a default in the constructor, so it stays null until loaded
        /// or set. That differs from ProcessMonth, ProcessWeek and ProcessYear, which start at 0.
        /// </summary>
        [AccessColumnSource("ProcessPeriod")]
        public virtual short? ProcessPeriod
        {
            get;
            set;
        }
        /// <summary>
        /// Money columns are double?, so arithmetic on them is binary floating point: 0.1 + 0.2
        /// yields 0.30000000000000004, not 0.3. Figures reached by different sums can differ in the
        /// last bit and compare unequal. Round or compare with a tolerance where exact agreement
        /// matters.
        /// </summary>
        [AccessColumnSource("TotalGross")]
        public virtual double? TotalGross
        {
            get;
            set;
        }
        [AccessColumnSource("GrossForTax")]
        public virtual double? GrossForTax
        {
            get;
            set;
        }
        /// <summary>
        /// The TD columns sit beside their period counterparts, such as GrossForTax, TaxDue and
        /// TaxPaid, but nothing in this class links them. Setting TaxDue leaves TaxDueTD unchanged,
        /// so whoever fills the entity must keep each pair consistent.
        /// </summary>
        [AccessColumnSource("GrossForTaxTD")]
        public virtual double? GrossForTaxTD
        {
            get;
            set;
        }
        [AccessColumnSource("GrossForNIC")]
        public virtual double? GrossForNIC
        {
            get;
            set;
        }
        [AccessColumnSource("FreePayTD")]
        public virtual double? FreePayTD
        {
            get;
            set;
        }
        [AccessColumnSource("AddPayTD")]
        public virtual double? AddPayTD
        {
            get;
            set;
        }
        [AccessColumnSource("AdjustTaxPayTD")]
        public virtual double? AdjustTaxPayTD
        {
            get;
            set;
        }
        [AccessColumnSource("PreTaxPay")]
        public virtual double? PreTaxPay
        {
            get;
            set;
        }
        [AccessColumnSource("PreTaxDed")]
        public virtual double? PreTaxDed
        {
            get;
            set;
        }
        [AccessColumnSource("TaxDueTD")]
        public virtual double? TaxDueTD
        {
            get;
            set;
        }
        [AccessColumnSource("TaxDue")]
        public virtual double? TaxDue
        {
            get;
            set;
        }
        [AccessColumnSource("KCodeRegLimit")]
        public virtual double? KCodeRegLimit
        {
            get;
            set;
        }
        [AccessColumnSource("TaxPaid")]
        public virtual double? TaxPaid
        {
            get;
            set;
        }
        [AccessColumnSource("TaxNotCol")]
        public virtual double? TaxNotCol
        {
            get;
            set;
        }
        [AccessColumnSource("TaxPaidTD")]
        public virtual double? TaxPaidTD
        {
            get;
            set;
        }
        [AccessColumnSource("PstTaxPay")]
        public virtual double? PstTaxPay
        {
            get;
            set;
        }
        [AccessColumnSource("PstTaxDed")]
        public virtual double? PstTaxDed
        {
            get;
            set;
        }
        [AccessColumnSource("CourtOrders")]
        public virtual double? CourtOrders
        {
            get;
            set;
        }
        [AccessColumnSource("StdNICEarns")]
        public virtual double? StdNICEarns
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeeNIC")]
        public virtual double? EmployeeNIC
        {
            get;
            set;
        }
        [AccessColumnSource("EmployerNIC")]
        public virtual double? EmployerNIC
        {
            get;
            set;
        }
        [AccessColumnSource("ConOutNICEarns")]
        public virtual double? ConOutNICEarns
        {
            get;
            set;
        }
        [AccessColumnSource("ConOutNICEmployee")]
        public virtual double? ConOutNICEmployee
        {
            get;
            set;
        }
        /// <summary>
        /// NetPay1, CashRndBF, NetPay2, CashRndCF and RndNetPay are separate stored columns, and
        /// none is computed from the others. Example: on a new entity with NetPay1 set to 100.37
        /// and CashRndBF set to 0.50, RndNetPay still reads 0 until it is assigned or loaded.
        /// </summary>
        [AccessColumnSource("NetPay1")]
        public virtual double? NetPay1
        {
            get;
            set;
        }
        [AccessColumnSource("CashRndBF")]
        public virtual double? CashRndBF
        {
            get;
            set;
        }
        [AccessColumnSource("NetPay2")]
        public virtual double? NetPay2
        {
            get;
            set;
        }
        [AccessColumnSource("CashRndCF")]
        public virtual double? CashRndCF
        {
            get;
            set;
        }
        [AccessColumnSource("RndNetPay")]
        public virtual double? RndNetPay
        {
            get;
            set;
        }
        /// <summary>
        /// TaxCode starts as null because the constructor does not initialise it. The length rule
        /// on it is checked only when Validate is enumerated, not on assignment.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("TaxCode")]
        public virtual String TaxCode
        {
            get;
            set;
        }
        /// <summary>
        /// Flag-style columns such as this one, ConOutFlag, the HolidayFund percentage and accrual
        /// flags, OnHoliday, User8Wks and the Recalc entitlement flags are int? and have no
        /// constructor default. Null therefore means "not loaded", not "off".
        /// </summary>
        [AccessColumnSource("Wk1BasisFlag")]
        public virtual int? Wk1BasisFlag
        {
            get;
            set;
        }
        [AccessColumnSource("SSPPaid")]
        public virtual double? SSPPaid
        {
            get;
            set;
        }
        [AccessColumnSource("SMPPaid")]
        public virtual double? SMPPaid
        {
            get;
            set;
        }
        /// <summary>
        /// NICat carries the same StringLength attribute as TaxCode, ChequeNo and the two status
        /// text columns. The rule acts only through Validate, so an empty or null value can sit on
        /// the entity until Validate is enumerated.
        /// </summary>
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("NICat")]
        public virtual string NICat
        {
            get;
            set;
        }
        [AccessColumnSource("ConOutFlag")]
        public virtual int? ConOutFlag
        {
            get;
            set;
        }
        [AccessColumnSource("StdNICEarnsHol")]
        public virtual double? StdNICEarnsHol
        {
            get;
            set;
        }
        /// <summary>
        /// The six NICEarnsTo columns are stored side by side, and each starts at 0. Nothing orders
        /// or caps them against one another, so a value in NICEarnsToUEL is accepted even while
        /// NICEarnsToLEL is 0.
        /// </summary>
        [AccessColumnSource("NICEarnsToLEL")]
        public virtual double? NICEarnsToLEL
        {
            get;
            set;
        }
        [AccessColumnSource("NICEarnsToET")]
        public virtual double? NICEarnsToET
        {
            get;
            set;
        }
        [AccessColumnSource("NICEarnsToEeET")]
        public virtual double? NICEarnsToEeET
        {
            get;
            set;
        }
        [AccessColumnSource("NICEarnsToErET")]
        public virtual double? NICEarnsToErET
        {
            get;
            set;
        }
        [AccessColumnSource("NICEarnsToUAP")]
        public virtual double? NICEarnsToUAP
        {
            get;
            set;
        }
        [AccessColumnSource("NICEarnsToUEL")]
        public virtual double? NICEarnsToUEL
        {
            get;
            set;
        }
        [AccessColumnSource("TaxRefundWithheld")]
        public virtual double? TaxRefundWithheld
        {
            get;
            set;
        }
        [AccessColumnSource("PaidTaxRefundWithheld")]
        public virtual double? PaidTaxRefundWithheld
        {
            get;
            set;
        }
        /// <summary>
        /// HolidayFundIsPercentage is declared int?, although the amounts beside it are double?.
        /// The constructor leaves it null while HolidayFundToPay and HolidayFundPaid start at 0, so
        /// a new entity has zero holiday-fund amounts with no flag set.
        /// </summary>
        [AccessColumnSource("HolidayFundIsPercentage")]
        public virtual int? HolidayFundIsPercentage
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundAfterAccrual")]
        public virtual int? HolidayFundAfterAccrual
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundToPay")]
        public virtual double? HolidayFundToPay
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundPaid")]
        public virtual double? HolidayFundPaid
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundIsPercentageHol")]
        public virtual int? HolidayFundIsPercentageHol
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundToPayHol")]
        public virtual double? HolidayFundToPayHol
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundPaidHol")]
        public virtual double? HolidayFundPaidHol
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundAccrued")]
        public virtual double? HolidayFundAccrued
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundAccruedHol")]
        public virtual double? HolidayFundAccruedHol
        {
            get;
            set;
        }
        /// <summary>
        /// The Dir columns come as one Cur set and three numbered Prv sets with matching names.
        /// Each column is stored and hashed on its own. Nothing shifts values from Cur into Prv1,
        /// or from one Prv set to the next, so any rolling of these values must be done by the
        /// caller.
        /// </summary>
        [AccessColumnSource("DirEENICCur")]
        public virtual double? DirEENICCur
        {
            get;
            set;
        }
        [AccessColumnSource("DirERNICCur")]
        public virtual double? DirERNICCur
        {
            get;
            set;
        }
        [AccessColumnSource("DirERRebateCur")]
        public virtual double? DirERRebateCur
        {
            get;
            set;
        }
        [AccessColumnSource("DirEERebateCur")]
        public virtual double? DirEERebateCur
        {
            get;
            set;
        }
        [AccessColumnSource("DirEENICPrv1")]
        public virtual double? DirEENICPrv1
        {
            get;
            set;
        }
        [AccessColumnSource("DirERNICPrv1")]
        public virtual double? DirERNICPrv1
        {
            get;
            set;
        }
        [AccessColumnSource("DirERRebatePrv1")]
        public virtual double? DirERRebatePrv1
        {
            get;
            set;
        }
        [AccessColumnSource("DirEERebatePrv1")]
        public virtual double? DirEERebatePrv1
        {
            get;
            set;
        }
        /// <summary>
        /// Each Prv set has a DirEarnsAdj column, but the Cur set has none. A Cur counterpart added
        /// later would need its own entries in the constructor, Clone and GetHashCode.
        /// </summary>
        [AccessColumnSource("DirEarnsAdjPrv1")]
        public virtual double? DirEarnsAdjPrv1
        {
            get;
            set;
        }
        [AccessColumnSource("DirEENICPrv2")]
        public virtual double? DirEENICPrv2
        {
            get;
            set;
        }
        [AccessColumnSource("DirERNICPrv2")]
        public virtual double? DirERNICPrv2
        {
            get;
            set;
        }
        [AccessColumnSource("DirERRebatePrv2")]
        public virtual double? DirERRebatePrv2
        {
            get;
            set;
        }
        [AccessColumnSource("DirEERebatePrv2")]
        public virtual double? DirEERebatePrv2
        {
            get;
            set;
        }
        [AccessColumnSource("DirEarnsAdjPrv2")]
        public virtual double? DirEarnsAdjPrv2
        {
            get;
            set;
        }
        [AccessColumnSource("DirEENICPrv3")]
        public virtual double? DirEENICPrv3
        {
            get;
            set;
        }
        [AccessColumnSource("DirERNICPrv3")]
        public virtual double? DirERNICPrv3
        {
            get;
            set;
        }
        [AccessColumnSource("DirERRebatePrv3")]
        public virtual double? DirERRebatePrv3
        {
            get;
            set;
        }
        [AccessColumnSource("DirEERebatePrv3")]
        public virtual double? DirEERebatePrv3
        {
            get;
            set;
        }
        [AccessColumnSource("DirEarnsAdjPrv3")]
        public virtual double? DirEarnsAdjPrv3
        {
            get;
            set;
        }
        [AccessColumnSource("RndNetPaySecAcc")]
        public virtual double? RndNetPaySecAcc
        {
            get;
            set;
        }
        [AccessColumnSource("NetForGrossCur")]
        public virtual double? NetForGrossCur
        {
            get;
            set;
        }
        [AccessColumnSource("NetForGrossHol")]
        public virtual double? NetForGrossHol
        {
            get;
            set;
        }
        /// <summary>
        /// CostOfNetPay is stored separately from TaxCostOfNetPay and NICostOfNetPay. For example,
        /// values of 30 and 12 in those two do not make CostOfNetPay 42 unless it is set to 42.
        /// </summary>
        [AccessColumnSource("TaxCostOfNetPay")]
        public virtual double? TaxCostOfNetPay
        {
            get;
            set;
        }
        [AccessColumnSource("NICostOfNetPay")]
        public virtual double? NICostOfNetPay
        {
            get;
            set;
        }
        [AccessColumnSource("CostOfNetPay")]
        public virtual double? CostOfNetPay
        {
            get;
            set;
        }
        [AccessColumnSource("TotalLoansPaid")]
        public virtual double? TotalLoansPaid
        {
            get;
            set;
        }
        [AccessColumnSource("TotalLoansPaidHol")]
        public virtual double? TotalLoansPaidHol
        {
            get;
            set;
        }
        /// <summary>
        /// Each Paid column here starts at 0 and is independent of the matching Wks, Recovd and
        /// NICComp columns further down. SSPPaid also has a TD partner, SSPPaidTD, that is not kept
        /// in step with it.
        /// </summary>
        [AccessColumnSource("SAPPaid")]
        public virtual double? SAPPaid
        {
            get;
            set;
        }
        [AccessColumnSource("SPPPaid")]
        public virtual double? SPPPaid
        {
            get;
            set;
        }
        [AccessColumnSource("ShPPPaid")]
        public virtual double? ShPPPaid
        {
            get;
            set;
        }
        [AccessColumnSource("SPPAPaid")]
        public virtual double? SPPAPaid
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundPaidByEmployer")]
        public virtual double? HolidayFundPaidByEmployer
        {
            get;
            set;
        }
        [AccessColumnSource("HolidayFundContribByEmployee")]
        public virtual double? HolidayFundContribByEmployee
        {
            get;
            set;
        }
        [AccessColumnSource("OnHoliday")]
        public virtual int? OnHoliday
        {
            get;
            set;
        }
        [AccessColumnSource("HolPrd")]
        public virtual short? HolPrd
        {
            get;
            set;
        }
        [AccessColumnSource("HolBase")]
        public virtual double? HolBase
        {
            get;
            set;
        }
        [AccessColumnSource("HolPay")]
        public virtual double? HolPay
        {
            get;
            set;
        }
        /// <summary>
        /// The period-of-incapacity dates, like ProcessDate, start as null. Nothing below compares
        /// StartPIWDate with EndPIWDate.
        /// </summary>
        [AccessColumnSource("StartPIWDate")]
        public virtual DateTime? StartPIWDate
        {
            get;
            set;
        }
        [AccessColumnSource("SSPWks")]
        public virtual double? SSPWks
        {
            get;
            set;
        }
        [AccessColumnSource("SSPBand")]
        public virtual short? SSPBand
        {
            get;
            set;
        }
        [AccessColumnSource("SMPWks")]
        public virtual double? SMPWks
        {
            get;
            set;
        }
        [AccessColumnSource("SMPRecovd")]
        public virtual double? SMPRecovd
        {
            get;
            set;
        }
        [AccessColumnSource("SMPNICComp")]
        public virtual double? SMPNICComp
        {
            get;
            set;
        }
        [AccessColumnSource("NICHolRecovd")]
        public virtual double? NICHolRecovd
        {
            get;
            set;
        }
        /// <summary>
        /// Unlike the int? flag columns, RefundFlag is short? and is zeroed by the constructor. A
        /// new entity therefore reads 0 here rather than null.
        /// </summary>
        [AccessColumnSource("RefundFlag")]
        public virtual short? RefundFlag
        {
            get;
            set;
        }
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("ChequeNo")]
        public virtual string ChequeNo
        {
            get;
            set;
        }
        /// <summary>
        /// Cur and Hol columns come in pairs that are stored separately. Nothing adds a Hol value
        /// into its Cur partner or the other way round. For example, EmployerPensCur 40 with
        /// EmployerPensHol 10 gives 50 only when the reader adds them.
        /// </summary>
        [AccessColumnSource("EmployerPensCur")]
        public virtual double? EmployerPensCur
        {
            get;
            set;
        }
        [AccessColumnSource("EmployerPensHol")]
        public virtual double? EmployerPensHol
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeePensCur")]
        public virtual double? EmployeePensCur
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeePensHol")]
        public virtual double? EmployeePensHol
        {
            get;
            set;
        }
        [AccessColumnSource("User8Wks")]
        public virtual int? User8Wks
        {
            get;
            set;
        }
        [AccessColumnSource("ErsMinPayCOMPS")]
        public virtual double? ErsMinPayCOMPS
        {
            get;
            set;
        }
        [AccessColumnSource("EesMinPayCOMPS")]
        public virtual double? EesMinPayCOMPS
        {
            get;
            set;
        }
        /// <summary>
        /// Nothing here derives ProcessYear, ProcessMonth or ProcessWeek from this date or checks
        /// them against it. An entity that was only partly filled can hold a ProcessDate alongside
        /// a ProcessYear of 0.
        /// </summary>
        [AccessColumnSource("ProcessDate")]
        public virtual DateTime? ProcessDate
        {
            get;
            set;
        }
        [AccessColumnSource("ProcessMonth")]
        public virtual short? ProcessMonth
        {
            get;
            set;
        }
        [AccessColumnSource("ProcessWeek")]
        public virtual short? ProcessWeek
        {
            get;
            set;
        }
        [AccessColumnSource("ProcessYear")]
        public virtual short? ProcessYear
        {
            get;
            set;
        }
        /// <summary>
        /// TotalAttach is a stored column, not the sum of TotalAttachCur and TotalAttachHol. On a
        /// new entity, setting TotalAttachCur to 10 and TotalAttachHol to 5 leaves TotalAttach at 0
        /// until it is assigned or loaded.
        /// </summary>
        [AccessColumnSource("TotalAttachCur")]
        public virtual double? TotalAttachCur
        {
            get;
            set;
        }
        [AccessColumnSource("TotalAttachHol")]
        public virtual double? TotalAttachHol
        {
            get;
            set;
        }
        [AccessColumnSource("TotalAttach")]
        public virtual double? TotalAttach
        {
            get;
            set;
        }
        [AccessColumnSource("NICHolNotConOut")]
        public virtual double? NICHolNotConOut
        {
            get;
            set;
        }
        [AccessColumnSource("WaitDays")]
        public virtual short? WaitDays
        {
            get;
            set;
        }
        [AccessColumnSource("EndPIWDate")]
        public virtual DateTime? EndPIWDate
        {
            get;
            set;
        }
        [AccessColumnSource("AVCAmountCur")]
        public virtual double? AVCAmountCur
        {
            get;
            set;
        }
        [AccessColumnSource("AVCAmountHol")]
        public virtual double? AVCAmountHol
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeeAPCAmountCur")]
        public virtual double? EmployeeAPCAmountCur
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeeAPCAmountHol")]
        public virtual double? EmployeeAPCAmountHol
        {
            get;
            set;
        }
        [AccessColumnSource("EmployerAPCAmountCur")]
        public virtual double? EmployerAPCAmountCur
        {
            get;
            set;
        }
        [AccessColumnSource("EmployerAPCAmountHol")]
        public virtual double? EmployerAPCAmountHol
        {
            get;
            set;
        }
        [AccessColumnSource("Pensionable")]
        public virtual double? Pensionable
        {
            get;
            set;
        }
        [AccessColumnSource("QualifyingEarnings")]
        public virtual double? QualifyingEarnings
        {
            get;
            set;
        }
        [AccessColumnSource("QualifyingEarningsHol")]
        public virtual double? QualifyingEarningsHol
        {
            get;
            set;
        }
        /// <summary>
        /// AeTotalMinimum and AeTotalMinimumHol are stored, not summed. An employee minimum of 12.5
        /// and an employer minimum of 7.5 leave the total at its own value, 0 on a new entity,
        /// until it is set.
        /// </summary>
        [AccessColumnSource("AeEmployeeMinimum")]
        public virtual double? AeEmployeeMinimum
        {
            get;
            set;
        }
        [AccessColumnSource("AeEmployerMinimum")]
        public virtual double? AeEmployerMinimum
        {
            get;
            set;
        }
        [AccessColumnSource("AeTotalMinimum")]
        public virtual double? AeTotalMinimum
        {
            get;
            set;
        }
        [AccessColumnSource("AeEmployeeMinimumHol")]
        public virtual double? AeEmployeeMinimumHol
        {
            get;
            set;
        }
        [AccessColumnSource("AeEmployerMinimumHol")]
        public virtual double? AeEmployerMinimumHol
        {
            get;
            set;
        }
        [AccessColumnSource("AeTotalMinimumHol")]
        public virtual double? AeTotalMinimumHol
        {
            get;
            set;
        }
        [AccessColumnSource("GARRADEXPensionableHoursCur")]
        public virtual double? GARRADEXPensionableHoursCur
        {
            get;
            set;
        }
        [AccessColumnSource("GARRADEXPensionableHoursHol")]
        public virtual double? GARRADEXPensionableHoursHol
        {
            get;
            set;
        }
        /// <summary>
        /// EmployerRebate, EmployeeRebate, EmployeeRebatePaid, PrimaryRebate, SecondaryRebate and
        /// the Dir rebate columns are separate stored values. None is derived from another in this
        /// class.
        /// </summary>
        [AccessColumnSource("EmployerRebate")]
        public virtual double? EmployerRebate
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeeRebate")]
        public virtual double? EmployeeRebate
        {
            get;
            set;
        }
        [AccessColumnSource("TaxCreditsCur")]
        public virtual double? TaxCreditsCur
        {
            get;
            set;
        }
        [AccessColumnSource("TaxCreditsHol")]
        public virtual double? TaxCreditsHol
        {
            get;
            set;
        }
        [AccessColumnSource("SLRPaymentCur")]
        public virtual double? SLRPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("SLRPaymentHol")]
        public virtual double? SLRPaymentHol
        {
            get;
            set;
        }
        [AccessColumnSource("PGLRPaymentCur")]
        public virtual double? PGLRPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("PGLRPaymentHol")]
        public virtual double? PGLRPaymentHol
        {
            get;
            set;
        }
        [AccessColumnSource("EmployeeRebatePaid")]
        public virtual double? EmployeeRebatePaid
        {
            get;
            set;
        }
        [AccessColumnSource("TotalAttachCosts")]
        public virtual double? TotalAttachCosts
        {
            get;
            set;
        }
        [AccessColumnSource("PrimaryRebate")]
        public virtual double? PrimaryRebate
        {
            get;
            set;
        }
        [AccessColumnSource("SecondaryRebate")]
        public virtual double? SecondaryRebate
        {
            get;
            set;
        }
        [AccessColumnSource("RecalcSMPEntitlement")]
        public virtual int? RecalcSMPEntitlement
        {
            get;
            set;
        }
        /// <summary>
        /// Week counts such as SAPWks are double?, so fractional weeks can be held. They start at
        /// 0, like the money columns.
        /// </summary>
        [AccessColumnSource("SAPWks")]
        public virtual double? SAPWks
        {
            get;
            set;
        }
        [AccessColumnSource("SAPRecovd")]
        public virtual double? SAPRecovd
        {
            get;
            set;
        }
        [AccessColumnSource("SAPNICComp")]
        public virtual double? SAPNICComp
        {
            get;
            set;
        }
        [AccessColumnSource("RecalcSAPEntitlement")]
        public virtual int? RecalcSAPEntitlement
        {
            get;
            set;
        }
        [AccessColumnSource("SPPWks")]
        public virtual double? SPPWks
        {
            get;
            set;
        }
        [AccessColumnSource("ShPPWks")]
        public virtual double? ShPPWks
        {
            get;
            set;
        }
        [AccessColumnSource("SPPAWks")]
        public virtual double? SPPAWks
        {
            get;
            set;
        }
        [AccessColumnSource("SPPRecovd")]
        public virtual double? SPPRecovd
        {
            get;
            set;
        }
        [AccessColumnSource("SPPNICComp")]
        public virtual double? SPPNICComp
        {
            get;
            set;
        }
        [AccessColumnSource("ShPPRecovd")]
        public virtual double? ShPPRecovd
        {
            get;
            set;
        }
        [AccessColumnSource("ShPPNICComp")]
        public virtual double? ShPPNICComp
        {
            get;
            set;
        }
        [AccessColumnSource("RecalcSPPEntitlement")]
        public virtual int? RecalcSPPEntitlement
        {
            get;
            set;
        }
        [AccessColumnSource("SSPPaidTD")]
        public virtual double? SSPPaidTD
        {
            get;
            set;
        }
        /// <summary>
        /// The WeeksCurrentlyDue counts are separate from the matching Wks columns and are not
        /// derived from them. Each starts at 0 and is copied and hashed on its own.
        /// </summary>
        [AccessColumnSource("SMPWeeksCurrentlyDue")]
        public virtual double? SMPWeeksCurrentlyDue
        {
            get;
            set;
        }
        [AccessColumnSource("SAPWeeksCurrentlyDue")]
        public virtual double? SAPWeeksCurrentlyDue
        {
            get;
            set;
        }
        [AccessColumnSource("SPPWeeksCurrentlyDue")]
        public virtual double? SPPWeeksCurrentlyDue
        {
            get;
            set;
        }
        [AccessColumnSource("ShPPWeeksCurrentlyDue")]
        public virtual double? ShPPWeeksCurrentlyDue
        {
            get;
            set;
        }
        [AccessColumnSource("SPPAWeeksCurrentlyDue")]
        public virtual double? SPPAWeeksCurrentlyDue
        {
            get;
            set;
        }
        /// <summary>
        /// EmployerCost and SalarySacrificeDeductionAmount are the only double? columns without a
        /// zero default. Code that sums the money figures must handle null for these two, while the
        /// others start at 0.
        /// </summary>
        [AccessColumnSource("EmployerCost")]
        public virtual double? EmployerCost
        {
            get;
            set;
        }
        /// <summary>
        /// Nothing keeps SalarySacrificeAmount and SalarySacrificeDeductionAmount in step. With the
        /// constructor defaults one reads 0 and the other null, so a test such as
        /// SalarySacrificeAmount == SalarySacrificeDeductionAmount is false on a new entity,
        /// because a lifted comparison of 0 with null is false.
        /// </summary>
        [AccessColumnSource("SalarySacrificeAmount")]
        public virtual double? SalarySacrificeAmount
        {
            get;
            set;
        }
        [AccessColumnSource("GrossPayForSalarySacrifice")]
        public virtual double? GrossPayForSalarySacrifice
        {
            get;
            set;
        }
        [AccessColumnSource("SalarySacrificeDeductionAmount")]
        public virtual double? SalarySacrificeDeductionAmount
        {
            get;
            set;
        }
        /// <summary>
        /// The auto-enrolment status codes and their text columns are all left null by the
        /// constructor. A code and its text can therefore be loaded independently of each other.
        /// </summary>
        [AccessColumnSource("JobholderStatus")]
        public virtual short? JobholderStatus
        {
            get;
            set;
        }
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("JobholderStatusText")]
        public virtual string JobholderStatusText
        {
            get;
            set;
        }
        [AccessColumnSource("AutoEnrolmentStatus")]
        public virtual short? AutoEnrolmentStatus
        {
            get;
            set;
        }
        [StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        [AccessColumnSource("AutoEnrolmentStatusText")]
        public virtual string AutoEnrolmentStatusText
        {
            get;
            set;
        }
        [AccessColumnSource("ForeignTaxCreditCur")]
        public virtual double? ForeignTaxCreditCur
        {
            get;
            set;
        }
        [AccessColumnSource("ForeignTaxCreditHol")]
        public virtual double? ForeignTaxCreditHol
        {
            get;
            set;
        }
        /// <summary>
        /// AdjustedTaxPaid is stored next to TaxPaid and ForeignTaxCreditCur but is not worked out
        /// from them here. All three are set or loaded separately, and so are their TD partners.
        /// </summary>
        [AccessColumnSource("AdjustedTaxPaid")]
        public virtual double? AdjustedTaxPaid
        {
            get;
            set;
        }
        [AccessColumnSource("ForeignTaxCreditTD")]
        public virtual double? ForeignTaxCreditTD
        {
            get;
            set;
        }
        [AccessColumnSource("AdjustedTaxPaidTD")]
        public virtual double? AdjustedTaxPaidTD
        {
            get;
            set;
        }
        /// <summary>
        /// The total, taxable and Niable BiK columns form three independent Cur and Hol pairs. The
        /// total is not computed from the other two.
        /// </summary>
        [AccessColumnSource("TotalBiKPaymentCur")]
        public virtual double? TotalBiKPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("TotalBiKPaymentHol")]
        public virtual double? TotalBiKPaymentHol
        {
            get;
            set;
        }
        [AccessColumnSource("TotalTaxableBiKPaymentCur")]
        public virtual double? TotalTaxableBiKPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("TotalTaxableBiKPaymentHol")]
        public virtual double? TotalTaxableBiKPaymentHol
        {
            get;
            set;
        }
        [AccessColumnSource("TotalNiableBiKPaymentCur")]
        public virtual double? TotalNiableBiKPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("TotalNiableBiKPaymentHol")]
        public virtual double? TotalNiableBiKPaymentHol
        {
            get;
            set;
        }
        /// <summary>
        /// These are the last mapped columns. A column added after them needs its own line in the
        /// constructor if it should start at 0, and lines in Clone and GetHashCode, because none of
        /// these finds properties by itself.
        /// </summary>
        [AccessColumnSource("DRPaymentCur")]
        public virtual double? DRPaymentCur
        {
            get;
            set;
        }
        [AccessColumnSource("DRPaymentHol")]
        public virtual double? DRPaymentHol
        {
            get;
            set;
        }
        #endregion







        /// <summary>
        /// Almost every money, week-count and period field starts at 0 rather than null. A freshly
        /// built entity can be summed or compared without null checks on those fields. The
        /// exceptions stay null: ProcessPeriod, the string columns, the int? flags, the dates,
        /// EmployerCost, SalarySacrificeDeductionAmount, HolidayFundContribByEmployee and the
        /// auto-enrolment statuses.
        /// </summary>
        public ViewCurrentPayValuesEntity()
        {
            // The explicit casts only make the target type visible. Assigning 0 directly would
            // convert implicitly to the same nullable value.
            this.TotalGross = (double?)0;
            this.GrossForTax = (double?)0;
            this.GrossForTaxTD = (double?)0;
            this.GrossForNIC = (double?)0;
            this.FreePayTD = (double?)0;
            this.AddPayTD = (double?)0;
            this.AdjustTaxPayTD = (double?)0;
            this.PreTaxPay = (double?)0;
            this.PreTaxDed = (double?)0;
            this.TaxDueTD = (double?)0;
            this.TaxDue = (double?)0;
            this.KCodeRegLimit = (double?)0;
            this.TaxPaid = (double?)0;
            this.TaxNotCol = (double?)0;
            this.TaxPaidTD = (double?)0;
            this.PstTaxPay = (double?)0;
            this.PstTaxDed = (double?)0;
            this.CourtOrders = (double?)0;
            this.StdNICEarns = (double?)0;
            this.EmployeeNIC = (double?)0;
            this.EmployerNIC = (double?)0;
            this.ConOutNICEarns = (double?)0;
            this.ConOutNICEmployee = (double?)0;
            this.NetPay1 = (double?)0;
            this.CashRndBF = (double?)0;
            this.NetPay2 = (double?)0;
            this.CashRndCF = (double?)0;
            this.RndNetPay = (double?)0;
            // TaxCode and Wk1BasisFlag sit between RndNetPay and SSPPaid in the property list but
            // are skipped here, so both start null.
            this.SSPPaid = (double?)0;
            this.SMPPaid = (double?)0;
            // NICat and ConOutFlag are skipped between SMPPaid and this line, so the string and
            // the flag start null while the earnings beside them start at 0.
            this.StdNICEarnsHol = (double?)0;
            this.NICEarnsToLEL = (double?)0;
            this.NICEarnsToET = (double?)0;
            this.NICEarnsToEeET = (double?)0;
            this.NICEarnsToErET = (double?)0;
            this.NICEarnsToUAP = (double?)0;
            this.NICEarnsToUEL = (double?)0;
            this.TaxRefundWithheld = (double?)0;
            this.PaidTaxRefundWithheld = (double?)0;
            // HolidayFundIsPercentage, HolidayFundAfterAccrual and HolidayFundIsPercentageHol are
            // not assigned in this run of holiday-fund lines. Only the amounts start at 0.
            this.HolidayFundToPay = (double?)0;
            this.HolidayFundPaid = (double?)0;
            this.HolidayFundToPayHol = (double?)0;
            this.HolidayFundPaidHol = (double?)0;
            this.HolidayFundAccrued = (double?)0;
            this.HolidayFundAccruedHol = (double?)0;
            // The whole Dir block is zeroed: 4 columns for Cur and 5 for each of the three Prv
            // sets, 19 assignments in all.
            this.DirEENICCur = (double?)0;
            this.DirERNICCur = (double?)0;
            this.DirERRebateCur = (double?)0;
            this.DirEERebateCur = (double?)0;
            this.DirEENICPrv1 = (double?)0;
            this.DirERNICPrv1 = (double?)0;
            this.DirERRebatePrv1 = (double?)0;
            this.DirEERebatePrv1 = (double?)0;
            this.DirEarnsAdjPrv1 = (double?)0;
            this.DirEENICPrv2 = (double?)0;
            this.DirERNICPrv2 = (double?)0;
            this.DirERRebatePrv2 = (double?)0;
            this.DirEERebatePrv2 = (double?)0;
            this.DirEarnsAdjPrv2 = (double?)0;
            this.DirEENICPrv3 = (double?)0;
            this.DirERNICPrv3 = (double?)0;
            this.DirERRebatePrv3 = (double?)0;
            this.DirEERebatePrv3 = (double?)0;
            this.DirEarnsAdjPrv3 = (double?)0;
            this.RndNetPaySecAcc = (double?)0;
            this.NetForGrossCur = (double?)0;
            this.NetForGrossHol = (double?)0;
            this.TaxCostOfNetPay = (double?)0;
            this.NICostOfNetPay = (double?)0;
            this.CostOfNetPay = (double?)0;
            this.TotalLoansPaid = (double?)0;
            this.TotalLoansPaidHol = (double?)0;
            this.SAPPaid = (double?)0;
            this.SPPPaid = (double?)0;
            this.ShPPPaid = (double?)0;
            this.SPPAPaid = (double?)0;
            // HolidayFundContribByEmployee is not zeroed here, even though
            // HolidayFundPaidByEmployer is. The employee-contribution figure starts as null.
            this.HolidayFundPaidByEmployer = (double?)0;
            // HolPrd, SSPBand, RefundFlag, WaitDays and the process month, week and year are
            // short? and default to 0. A value loaded from the view must fit in a 16-bit range.
            this.HolPrd = (short?)0;
            // OnHoliday, which comes just before HolPrd in the property list, is not set here and
            // starts null.
            this.HolBase = (double?)0;
            this.HolPay = (double?)0;
            // StartPIWDate is skipped, so the date starts null while the counts and bands beside
            // it start at 0.
            this.SSPWks = (double?)0;
            this.SSPBand = (short?)0;
            this.SMPWks = (double?)0;
            this.SMPRecovd = (double?)0;
            this.SMPNICComp = (double?)0;
            this.NICHolRecovd = (double?)0;
            this.RefundFlag = (short?)0;
            // ChequeNo is skipped between RefundFlag and this line, so it starts null.
            this.EmployerPensCur = (double?)0;
            this.EmployerPensHol = (double?)0;
            this.EmployeePensCur = (double?)0;
            this.EmployeePensHol = (double?)0;
            // User8Wks, an int? flag, is skipped before these two columns and starts null.
            this.ErsMinPayCOMPS = (double?)0;
            this.EesMinPayCOMPS = (double?)0;
            // ProcessMonth, ProcessWeek and ProcessYear default to 0 while ProcessPeriod and
            // ProcessDate stay null. Code that detects an unprocessed record should not rely on
            // these three being null.
            this.ProcessMonth = (short?)0;
            this.ProcessWeek = (short?)0;
            this.ProcessYear = (short?)0;
            this.TotalAttachCur = (double?)0;
            this.TotalAttachHol = (double?)0;
            this.TotalAttach = (double?)0;
            this.NICHolNotConOut = (double?)0;
            this.WaitDays = (short?)0;
            // EndPIWDate is skipped after WaitDays, so it starts null, as StartPIWDate does.
            this.AVCAmountCur = (double?)0;
            this.AVCAmountHol = (double?)0;
            this.EmployeeAPCAmountCur = (double?)0;
            this.EmployeeAPCAmountHol = (double?)0;
            this.EmployerAPCAmountCur = (double?)0;
            this.EmployerAPCAmountHol = (double?)0;
            this.Pensionable = (double?)0;
            this.QualifyingEarnings = (double?)0;
            this.QualifyingEarningsHol = (double?)0;
            this.AeEmployeeMinimum = (double?)0;
            this.AeEmployerMinimum = (double?)0;
            this.AeTotalMinimum = (double?)0;
            this.AeEmployeeMinimumHol = (double?)0;
            this.AeEmployerMinimumHol = (double?)0;
            this.AeTotalMinimumHol = (double?)0;
            this.GARRADEXPensionableHoursCur = (double?)0;
            this.GARRADEXPensionableHoursHol = (double?)0;
            this.EmployerRebate = (double?)0;
            this.EmployeeRebate = (double?)0;
            this.TaxCreditsCur = (double?)0;
            this.TaxCreditsHol = (double?)0;
            this.SLRPaymentCur = (double?)0;
            this.SLRPaymentHol = (double?)0;
            this.PGLRPaymentCur = (double?)0;
            this.PGLRPaymentHol = (double?)0;
            this.EmployeeRebatePaid = (double?)0;
            this.TotalAttachCosts = (double?)0;
            this.PrimaryRebate = (double?)0;
            this.SecondaryRebate = (double?)0;
            // RecalcSMPEntitlement, RecalcSAPEntitlement and RecalcSPPEntitlement are skipped in
            // this stretch. They start null while the week, Recovd and NICComp figures around them
            // start at 0.
            this.SAPWks = (double?)0;
            this.SAPRecovd = (double?)0;
            this.SAPNICComp = (double?)0;
            this.SPPWks = (double?)0;
            this.ShPPWks = (double?)0;
            this.SPPAWks = (double?)0;
            this.SPPRecovd = (double?)0;
            this.SPPNICComp = (double?)0;
            this.ShPPRecovd = (double?)0;
            this.ShPPNICComp = (double?)0;
            this.SSPPaidTD = (double?)0;
            this.SMPWeeksCurrentlyDue = (double?)0;
            this.SAPWeeksCurrentlyDue = (double?)0;
            this.SPPWeeksCurrentlyDue = (double?)0;
            this.ShPPWeeksCurrentlyDue = (double?)0;
            this.SPPAWeeksCurrentlyDue = (double?)0;
            // Because this is zeroed rather than left null, SalarySacrificeAmount +
            // GrossPayForSalarySacrifice is 0 on a new entity. Adding EmployerCost to either gives
            // null instead, because lifted double? addition yields null when any operand is null.
            this.SalarySacrificeAmount = (double?)0;
            this.GrossPayForSalarySacrifice = (double?)0;
            this.ForeignTaxCreditCur = (double?)0;
            this.ForeignTaxCreditHol = (double?)0;
            this.AdjustedTaxPaid = (double?)0;
            this.ForeignTaxCreditTD = (double?)0;
            this.AdjustedTaxPaidTD = (double?)0;
            this.TotalBiKPaymentCur = (double?)0;
            this.TotalBiKPaymentHol = (double?)0;
            this.TotalTaxableBiKPaymentCur = (double?)0;
            this.TotalTaxableBiKPaymentHol = (double?)0;
            this.TotalNiableBiKPaymentCur = (double?)0;
            this.TotalNiableBiKPaymentHol = (double?)0;
            this.DRPaymentCur = (double?)0;
            // This is the last assignment. Field initialisers run before this constructor body, so
            // UID and Parent keep the instances they created, and nothing here replaces them.
            this.DRPaymentHol = (double?)0;
        }


		#region Clone
		/// <summary>
		/// Clone copies every mapped column value, including the ones left null by the constructor,
		/// onto a new instance. It does not copy uid or parent. The copy starts with the freshly
		/// created identifiers from the field initialisers, not the source's identity. Strings and
		/// nullable value types are immutable, so sharing them between the two instances is
		/// harmless.
		/// </summary>
		public virtual object Clone()
		{
			// The object initialiser runs after the constructor. Its zero defaults are overwritten
			// by the source values, so a null in the source stays null in the copy.
			return new ViewCurrentPayValuesEntity()
			{
				ProcessPeriod = this.ProcessPeriod,
				TotalGross = this.TotalGross,
				GrossForTax = this.GrossForTax,
				GrossForTaxTD = this.GrossForTaxTD,
				GrossForNIC = this.GrossForNIC,
				FreePayTD = this.FreePayTD,
				AddPayTD = this.AddPayTD,
				AdjustTaxPayTD = this.AdjustTaxPayTD,
				PreTaxPay = this.PreTaxPay,
				PreTaxDed = this.PreTaxDed,
				TaxDueTD = this.TaxDueTD,
				TaxDue = this.TaxDue,
				KCodeRegLimit = this.KCodeRegLimit,
				TaxPaid = this.TaxPaid,
				TaxNotCol = this.TaxNotCol,
				TaxPaidTD = this.TaxPaidTD,
				PstTaxPay = this.PstTaxPay,
				PstTaxDed = this.PstTaxDed,
				CourtOrders = this.CourtOrders,
				StdNICEarns = this.StdNICEarns,
				EmployeeNIC = this.EmployeeNIC,
				EmployerNIC = this.EmployerNIC,
				ConOutNICEarns = this.ConOutNICEarns,
				ConOutNICEmployee = this.ConOutNICEmployee,
				NetPay1 = this.NetPay1,
				CashRndBF = this.CashRndBF,
				NetPay2 = this.NetPay2,
				CashRndCF = this.CashRndCF,
				RndNetPay = this.RndNetPay,
				TaxCode = this.TaxCode,
				Wk1BasisFlag = this.Wk1BasisFlag,
				SSPPaid = this.SSPPaid,
				SMPPaid = this.SMPPaid,
				NICat = this.NICat,
				ConOutFlag = this.ConOutFlag,
				StdNICEarnsHol = this.StdNICEarnsHol,
				NICEarnsToLEL = this.NICEarnsToLEL,
				NICEarnsToET = this.NICEarnsToET,
				NICEarnsToEeET = this.NICEarnsToEeET,
				NICEarnsToErET = this.NICEarnsToErET,
				NICEarnsToUAP = this.NICEarnsToUAP,
				NICEarnsToUEL = this.NICEarnsToUEL,
				TaxRefundWithheld = this.TaxRefundWithheld,
				PaidTaxRefundWithheld = this.PaidTaxRefundWithheld,
				HolidayFundIsPercentage = this.HolidayFundIsPercentage,
				HolidayFundAfterAccrual = this.HolidayFundAfterAccrual,
				HolidayFundToPay = this.HolidayFundToPay,
				HolidayFundPaid = this.HolidayFundPaid,
				HolidayFundIsPercentageHol = this.HolidayFundIsPercentageHol,
				HolidayFundToPayHol = this.HolidayFundToPayHol,
				HolidayFundPaidHol = this.HolidayFundPaidHol,
				HolidayFundAccrued = this.HolidayFundAccrued,
				HolidayFundAccruedHol = this.HolidayFundAccruedHol,
				DirEENICCur = this.DirEENICCur,
				DirERNICCur = this.DirERNICCur,
				DirERRebateCur = this.DirERRebateCur,
				DirEERebateCur = this.DirEERebateCur,
				DirEENICPrv1 = this.DirEENICPrv1,
				DirERNICPrv1 = this.DirERNICPrv1,
				DirERRebatePrv1 = this.DirERRebatePrv1,
				DirEERebatePrv1 = this.DirEERebatePrv1,
				DirEarnsAdjPrv1 = this.DirEarnsAdjPrv1,
				DirEENICPrv2 = this.DirEENICPrv2,
				DirERNICPrv2 = this.DirERNICPrv2,
				DirERRebatePrv2 = this.DirERRebatePrv2,
				DirEERebatePrv2 = this.DirEERebatePrv2,
				DirEarnsAdjPrv2 = this.DirEarnsAdjPrv2,
				DirEENICPrv3 = this.DirEENICPrv3,
				DirERNICPrv3 = this.DirERNICPrv3,
				DirERRebatePrv3 = this.DirERRebatePrv3,
				DirEERebatePrv3 = this.DirEERebatePrv3,
				DirEarnsAdjPrv3 = this.DirEarnsAdjPrv3,
				RndNetPaySecAcc = this.RndNetPaySecAcc,
				NetForGrossCur = this.NetForGrossCur,
				NetForGrossHol = this.NetForGrossHol,
				TaxCostOfNetPay = this.TaxCostOfNetPay,
				NICostOfNetPay = this.NICostOfNetPay,
				CostOfNetPay = this.CostOfNetPay,
				TotalLoansPaid = this.TotalLoansPaid,
				TotalLoansPaidHol = this.TotalLoansPaidHol,
				SAPPaid = this.SAPPaid,
				SPPPaid = this.SPPPaid,
				ShPPPaid = this.ShPPPaid,
				SPPAPaid = this.SPPAPaid,
				HolidayFundPaidByEmployer = this.HolidayFundPaidByEmployer,
				HolidayFundContribByEmployee = this.HolidayFundContribByEmployee,
				OnHoliday = this.OnHoliday,
				HolPrd = this.HolPrd,
				HolBase = this.HolBase,
				HolPay = this.HolPay,
				StartPIWDate = this.StartPIWDate,
				SSPWks = this.SSPWks,
				SSPBand = this.SSPBand,
				SMPWks = this.SMPWks,
				SMPRecovd = this.SMPRecovd,
				SMPNICComp = this.SMPNICComp,
				NICHolRecovd = this.NICHolRecovd,
				RefundFlag = this.RefundFlag,
				ChequeNo = this.ChequeNo,
				EmployerPensCur = this.EmployerPensCur,
				EmployerPensHol = this.EmployerPensHol,
				EmployeePensCur = this.EmployeePensCur,
				EmployeePensHol = this.EmployeePensHol,
				User8Wks = this.User8Wks,
				ErsMinPayCOMPS = this.ErsMinPayCOMPS,
				EesMinPayCOMPS = this.EesMinPayCOMPS,
				ProcessDate = this.ProcessDate,
				ProcessMonth = this.ProcessMonth,
				ProcessWeek = this.ProcessWeek,
				ProcessYear = this.ProcessYear,
				TotalAttachCur = this.TotalAttachCur,
				TotalAttachHol = this.TotalAttachHol,
				TotalAttach = this.TotalAttach,
				NICHolNotConOut = this.NICHolNotConOut,
				WaitDays = this.WaitDays,
				EndPIWDate = this.EndPIWDate,
				AVCAmountCur = this.AVCAmountCur,
				AVCAmountHol = this.AVCAmountHol,
				EmployeeAPCAmountCur = this.EmployeeAPCAmountCur,
				EmployeeAPCAmountHol = this.EmployeeAPCAmountHol,
				EmployerAPCAmountCur = this.EmployerAPCAmountCur,
				EmployerAPCAmountHol = this.EmployerAPCAmountHol,
				Pensionable = this.Pensionable,
				QualifyingEarnings = this.QualifyingEarnings,
				QualifyingEarningsHol = this.QualifyingEarningsHol,
				AeEmployeeMinimum = this.AeEmployeeMinimum,
				AeEmployerMinimum = this.AeEmployerMinimum,
				AeTotalMinimum = this.AeTotalMinimum,
				AeEmployeeMinimumHol = this.AeEmployeeMinimumHol,
				AeEmployerMinimumHol = this.AeEmployerMinimumHol,
				AeTotalMinimumHol = this.AeTotalMinimumHol,
				GARRADEXPensionableHoursCur = this.GARRADEXPensionableHoursCur,
				GARRADEXPensionableHoursHol = this.GARRADEXPensionableHoursHol,
				EmployerRebate = this.EmployerRebate,
				EmployeeRebate = this.EmployeeRebate,
				TaxCreditsCur = this.TaxCreditsCur,
				TaxCreditsHol = this.TaxCreditsHol,
				SLRPaymentCur = this.SLRPaymentCur,
				SLRPaymentHol = this.SLRPaymentHol,
				PGLRPaymentCur = this.PGLRPaymentCur,
				PGLRPaymentHol = this.PGLRPaymentHol,
				EmployeeRebatePaid = this.EmployeeRebatePaid,
				TotalAttachCosts = this.TotalAttachCosts,
				PrimaryRebate = this.PrimaryRebate,
				SecondaryRebate = this.SecondaryRebate,
				RecalcSMPEntitlement = this.RecalcSMPEntitlement,
				SAPWks = this.SAPWks,
				SAPRecovd = this.SAPRecovd,
				SAPNICComp = this.SAPNICComp,
				RecalcSAPEntitlement = this.RecalcSAPEntitlement,
				SPPWks = this.SPPWks,
				ShPPWks = this.ShPPWks,
				SPPAWks = this.SPPAWks,
				SPPRecovd = this.SPPRecovd,
				SPPNICComp = this.SPPNICComp,
				ShPPRecovd = this.ShPPRecovd,
				ShPPNICComp = this.ShPPNICComp,
				RecalcSPPEntitlement = this.RecalcSPPEntitlement,
				SSPPaidTD = this.SSPPaidTD,
				SMPWeeksCurrentlyDue = this.SMPWeeksCurrentlyDue,
				SAPWeeksCurrentlyDue = this.SAPWeeksCurrentlyDue,
				SPPWeeksCurrentlyDue = this.SPPWeeksCurrentlyDue,
				ShPPWeeksCurrentlyDue = this.ShPPWeeksCurrentlyDue,
				SPPAWeeksCurrentlyDue = this.SPPAWeeksCurrentlyDue,
				EmployerCost = this.EmployerCost,
				SalarySacrificeAmount = this.SalarySacrificeAmount,
				GrossPayForSalarySacrifice = this.GrossPayForSalarySacrifice,
				SalarySacrificeDeductionAmount = this.SalarySacrificeDeductionAmount,
				JobholderStatus = this.JobholderStatus,
				JobholderStatusText = this.JobholderStatusText,
				AutoEnrolmentStatus = this.AutoEnrolmentStatus,
				AutoEnrolmentStatusText = this.AutoEnrolmentStatusText,
				ForeignTaxCreditCur = this.ForeignTaxCreditCur,
				ForeignTaxCreditHol = this.ForeignTaxCreditHol,
				AdjustedTaxPaid = this.AdjustedTaxPaid,
				ForeignTaxCreditTD = this.ForeignTaxCreditTD,
				AdjustedTaxPaidTD = this.AdjustedTaxPaidTD,
				TotalBiKPaymentCur = this.TotalBiKPaymentCur,
				TotalBiKPaymentHol = this.TotalBiKPaymentHol,
				TotalTaxableBiKPaymentCur = this.TotalTaxableBiKPaymentCur,
				TotalTaxableBiKPaymentHol = this.TotalTaxableBiKPaymentHol,
				TotalNiableBiKPaymentCur = this.TotalNiableBiKPaymentCur,
				TotalNiableBiKPaymentHol = this.TotalNiableBiKPaymentHol,
				DRPaymentCur = this.DRPaymentCur,
				DRPaymentHol = this.DRPaymentHol
			};
		}
		#endregion
		

		
		
		
		
		#region GetHashCode
		
		/// <summary>
		/// Only column values feed the hash; uid and parent are left out. Clone copies the same
		/// columns, so a clone hashes the same as its source, and two entities with different UIDs
		/// but equal columns produce the same hash. The result changes whenever a column is set, so
		/// an entity stored as a key in a hash-based collection must not be changed while it is
		/// there.
		/// </summary>
		public override int GetHashCode()
		{
			// The seed must stay fixed, and the fields below must be folded in the same order.
			// Otherwise hashes computed before and after a change to this method will not match
			// for the same data.
			int hash = 37;
			
			// Each call mixes one value into the running hash through the ref parameter.
			// Reordering, adding or dropping a line changes the result for every entity. Any
			// property added to the class should also be added here and in Clone, or equal-looking
			// copies will hash differently.
			Entity.Hash(ref hash, this.ProcessPeriod);
			Entity.Hash(ref hash, this.TotalGross);
			Entity.Hash(ref hash, this.GrossForTax);
			Entity.Hash(ref hash, this.GrossForTaxTD);
			Entity.Hash(ref hash, this.GrossForNIC);
			Entity.Hash(ref hash, this.FreePayTD);
			Entity.Hash(ref hash, this.AddPayTD);
			Entity.Hash(ref hash, this.AdjustTaxPayTD);
			Entity.Hash(ref hash, this.PreTaxPay);
			Entity.Hash(ref hash, this.PreTaxDed);
			Entity.Hash(ref hash, this.TaxDueTD);
			Entity.Hash(ref hash, this.TaxDue);
			Entity.Hash(ref hash, this.KCodeRegLimit);
			Entity.Hash(ref hash, this.TaxPaid);
			Entity.Hash(ref hash, this.TaxNotCol);
			Entity.Hash(ref hash, this.TaxPaidTD);
			Entity.Hash(ref hash, this.PstTaxPay);
			Entity.Hash(ref hash, this.PstTaxDed);
			Entity.Hash(ref hash, this.CourtOrders);
			Entity.Hash(ref hash, this.StdNICEarns);
			Entity.Hash(ref hash, this.EmployeeNIC);
			Entity.Hash(ref hash, this.EmployerNIC);
			Entity.Hash(ref hash, this.ConOutNICEarns);
			Entity.Hash(ref hash, this.ConOutNICEmployee);
			Entity.Hash(ref hash, this.NetPay1);
			Entity.Hash(ref hash, this.CashRndBF);
			Entity.Hash(ref hash, this.NetPay2);
			Entity.Hash(ref hash, this.CashRndCF);
			Entity.Hash(ref hash, this.RndNetPay);
			// Strings use the same call as the value-typed columns, and this method adds no null
			// check. Whatever happens for a null TaxCode, NICat, ChequeNo or status text is
			// decided inside Entity.Hash.
			Entity.Hash(ref hash, this.TaxCode);
			Entity.Hash(ref hash, this.Wk1BasisFlag);
			Entity.Hash(ref hash, this.SSPPaid);
			Entity.Hash(ref hash, this.SMPPaid);
			Entity.Hash(ref hash, this.NICat);
			Entity.Hash(ref hash, this.ConOutFlag);
			Entity.Hash(ref hash, this.StdNICEarnsHol);
			Entity.Hash(ref hash, this.NICEarnsToLEL);
			Entity.Hash(ref hash, this.NICEarnsToET);
			Entity.Hash(ref hash, this.NICEarnsToEeET);
			Entity.Hash(ref hash, this.NICEarnsToErET);
			Entity.Hash(ref hash, this.NICEarnsToUAP);
			Entity.Hash(ref hash, this.NICEarnsToUEL);
			Entity.Hash(ref hash, this.TaxRefundWithheld);
			Entity.Hash(ref hash, this.PaidTaxRefundWithheld);
			Entity.Hash(ref hash, this.HolidayFundIsPercentage);
			Entity.Hash(ref hash, this.HolidayFundAfterAccrual);
			Entity.Hash(ref hash, this.HolidayFundToPay);
			Entity.Hash(ref hash, this.HolidayFundPaid);
			Entity.Hash(ref hash, this.HolidayFundIsPercentageHol);
			Entity.Hash(ref hash, this.HolidayFundToPayHol);
			Entity.Hash(ref hash, this.HolidayFundPaidHol);
			Entity.Hash(ref hash, this.HolidayFundAccrued);
			Entity.Hash(ref hash, this.HolidayFundAccruedHol);
			Entity.Hash(ref hash, this.DirEENICCur);
			Entity.Hash(ref hash, this.DirERNICCur);
			Entity.Hash(ref hash, this.DirERRebateCur);
			Entity.Hash(ref hash, this.DirEERebateCur);
			Entity.Hash(ref hash, this.DirEENICPrv1);
			Entity.Hash(ref hash, this.DirERNICPrv1);
			Entity.Hash(ref hash, this.DirERRebatePrv1);
			Entity.Hash(ref hash, this.DirEERebatePrv1);
			Entity.Hash(ref hash, this.DirEarnsAdjPrv1);
			Entity.Hash(ref hash, this.DirEENICPrv2);
			Entity.Hash(ref hash, this.DirERNICPrv2);
			Entity.Hash(ref hash, this.DirERRebatePrv2);
			Entity.Hash(ref hash, this.DirEERebatePrv2);
			Entity.Hash(ref hash, this.DirEarnsAdjPrv2);
			Entity.Hash(ref hash, this.DirEENICPrv3);
			Entity.Hash(ref hash, this.DirERNICPrv3);
			Entity.Hash(ref hash, this.DirERRebatePrv3);
			Entity.Hash(ref hash, this.DirEERebatePrv3);
			Entity.Hash(ref hash, this.DirEarnsAdjPrv3);
			Entity.Hash(ref hash, this.RndNetPaySecAcc);
			Entity.Hash(ref hash, this.NetForGrossCur);
			Entity.Hash(ref hash, this.NetForGrossHol);
			Entity.Hash(ref hash, this.TaxCostOfNetPay);
			Entity.Hash(ref hash, this.NICostOfNetPay);
			Entity.Hash(ref hash, this.CostOfNetPay);
			Entity.Hash(ref hash, this.TotalLoansPaid);
			Entity.Hash(ref hash, this.TotalLoansPaidHol);
			Entity.Hash(ref hash, this.SAPPaid);
			Entity.Hash(ref hash, this.SPPPaid);
			Entity.Hash(ref hash, this.ShPPPaid);
			Entity.Hash(ref hash, this.SPPAPaid);
			Entity.Hash(ref hash, this.HolidayFundPaidByEmployer);
			Entity.Hash(ref hash, this.HolidayFundContribByEmployee);
			Entity.Hash(ref hash, this.OnHoliday);
			Entity.Hash(ref hash, this.HolPrd);
			Entity.Hash(ref hash, this.HolBase);
			Entity.Hash(ref hash, this.HolPay);
			Entity.Hash(ref hash, this.StartPIWDate);
			Entity.Hash(ref hash, this.SSPWks);
			Entity.Hash(ref hash, this.SSPBand);
			Entity.Hash(ref hash, this.SMPWks);
			Entity.Hash(ref hash, this.SMPRecovd);
			Entity.Hash(ref hash, this.SMPNICComp);
			Entity.Hash(ref hash, this.NICHolRecovd);
			Entity.Hash(ref hash, this.RefundFlag);
			Entity.Hash(ref hash, this.ChequeNo);
			Entity.Hash(ref hash, this.EmployerPensCur);
			Entity.Hash(ref hash, this.EmployerPensHol);
			Entity.Hash(ref hash, this.EmployeePensCur);
			Entity.Hash(ref hash, this.EmployeePensHol);
			Entity.Hash(ref hash, this.User8Wks);
			Entity.Hash(ref hash, this.ErsMinPayCOMPS);
			Entity.Hash(ref hash, this.EesMinPayCOMPS);
			Entity.Hash(ref hash, this.ProcessDate);
			Entity.Hash(ref hash, this.ProcessMonth);
			Entity.Hash(ref hash, this.ProcessWeek);
			Entity.Hash(ref hash, this.ProcessYear);
			Entity.Hash(ref hash, this.TotalAttachCur);
			Entity.Hash(ref hash, this.TotalAttachHol);
			Entity.Hash(ref hash, this.TotalAttach);
			Entity.Hash(ref hash, this.NICHolNotConOut);
			Entity.Hash(ref hash, this.WaitDays);
			Entity.Hash(ref hash, this.EndPIWDate);
			Entity.Hash(ref hash, this.AVCAmountCur);
			Entity.Hash(ref hash, this.AVCAmountHol);
			Entity.Hash(ref hash, this.EmployeeAPCAmountCur);
			Entity.Hash(ref hash, this.EmployeeAPCAmountHol);
			Entity.Hash(ref hash, this.EmployerAPCAmountCur);
			Entity.Hash(ref hash, this.EmployerAPCAmountHol);
			Entity.Hash(ref hash, this.Pensionable);
			Entity.Hash(ref hash, this.QualifyingEarnings);
			Entity.Hash(ref hash, this.QualifyingEarningsHol);
			Entity.Hash(ref hash, this.AeEmployeeMinimum);
			Entity.Hash(ref hash, this.AeEmployerMinimum);
			Entity.Hash(ref hash, this.AeTotalMinimum);
			Entity.Hash(ref hash, this.AeEmployeeMinimumHol);
			Entity.Hash(ref hash, this.AeEmployerMinimumHol);
			Entity.Hash(ref hash, this.AeTotalMinimumHol);
			Entity.Hash(ref hash, this.GARRADEXPensionableHoursCur);
			Entity.Hash(ref hash, this.GARRADEXPensionableHoursHol);
			Entity.Hash(ref hash, this.EmployerRebate);
			Entity.Hash(ref hash, this.EmployeeRebate);
			Entity.Hash(ref hash, this.TaxCreditsCur);
			Entity.Hash(ref hash, this.TaxCreditsHol);
			Entity.Hash(ref hash, this.SLRPaymentCur);
			Entity.Hash(ref hash, this.SLRPaymentHol);
			Entity.Hash(ref hash, this.PGLRPaymentCur);
			Entity.Hash(ref hash, this.PGLRPaymentHol);
			Entity.Hash(ref hash, this.EmployeeRebatePaid);
			Entity.Hash(ref hash, this.TotalAttachCosts);
			Entity.Hash(ref hash, this.PrimaryRebate);
			Entity.Hash(ref hash, this.SecondaryRebate);
			Entity.Hash(ref hash, this.RecalcSMPEntitlement);
			Entity.Hash(ref hash, this.SAPWks);
			Entity.Hash(ref hash, this.SAPRecovd);
			Entity.Hash(ref hash, this.SAPNICComp);
			Entity.Hash(ref hash, this.RecalcSAPEntitlement);
			Entity.Hash(ref hash, this.SPPWks);
			Entity.Hash(ref hash, this.ShPPWks);
			Entity.Hash(ref hash, this.SPPAWks);
			Entity.Hash(ref hash, this.SPPRecovd);
			Entity.Hash(ref hash, this.SPPNICComp);
			Entity.Hash(ref hash, this.ShPPRecovd);
			Entity.Hash(ref hash, this.ShPPNICComp);
			Entity.Hash(ref hash, this.RecalcSPPEntitlement);
			Entity.Hash(ref hash, this.SSPPaidTD);
			Entity.Hash(ref hash, this.SMPWeeksCurrentlyDue);
			Entity.Hash(ref hash, this.SAPWeeksCurrentlyDue);
			Entity.Hash(ref hash, this.SPPWeeksCurrentlyDue);
			Entity.Hash(ref hash, this.ShPPWeeksCurrentlyDue);
			Entity.Hash(ref hash, this.SPPAWeeksCurrentlyDue);
			Entity.Hash(ref hash, this.EmployerCost);
			Entity.Hash(ref hash, this.SalarySacrificeAmount);
			Entity.Hash(ref hash, this.GrossPayForSalarySacrifice);
			Entity.Hash(ref hash, this.SalarySacrificeDeductionAmount);
			Entity.Hash(ref hash, this.JobholderStatus);
			Entity.Hash(ref hash, this.JobholderStatusText);
			Entity.Hash(ref hash, this.AutoEnrolmentStatus);
			Entity.Hash(ref hash, this.AutoEnrolmentStatusText);
			Entity.Hash(ref hash, this.ForeignTaxCreditCur);
			Entity.Hash(ref hash, this.ForeignTaxCreditHol);
			Entity.Hash(ref hash, this.AdjustedTaxPaid);
			Entity.Hash(ref hash, this.ForeignTaxCreditTD);
			Entity.Hash(ref hash, this.AdjustedTaxPaidTD);
			Entity.Hash(ref hash, this.TotalBiKPaymentCur);
			Entity.Hash(ref hash, this.TotalBiKPaymentHol);
			Entity.Hash(ref hash, this.TotalTaxableBiKPaymentCur);
			Entity.Hash(ref hash, this.TotalTaxableBiKPaymentHol);
			Entity.Hash(ref hash, this.TotalNiableBiKPaymentCur);
			Entity.Hash(ref hash, this.TotalNiableBiKPaymentHol);
			Entity.Hash(ref hash, this.DRPaymentCur);
			Entity.Hash(ref hash, this.DRPaymentHol);
			// No final mixing step follows the last fold. The value returned is hash as it stands
			// after DRPaymentHol has been mixed in.
			return hash;
		}
		
		#endregion GetHashCode
	
        #region Validation
        /// <summary>
        /// Validation is lazy. Nothing runs until the caller enumerates the result, and each
        /// failure is yielded as it is found. The UID check comes first, so a missing identifier is
        /// always reported before any attribute-based results.
        /// </summary>
        public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
        {
            // UID can only be null if a caller explicitly assigned null, since the field starts
            // with a new identifier. Casting null to ViewCurrentPayValuesIdentifier succeeds, so
            // the setter accepts it.
            if (this.UID == null)
            {
                // UID and Parent are passed through so the result can point at the record that
                // failed, even though UID is null here.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // This runs even when the UID check has already failed, so one enumeration can yield
            // several results. The attribute rules from ViewCurrentPayValuesEntityMetadata and the
            // property attributes are applied here.
            foreach (ValidationResult result in EntityValidator.Validate(this, validationContext))
            {
                // Results are passed on one at a time, in the order EntityValidator produces them
                // and after any UID result. Because the foreach declares ValidationResult, each
                // element is cast to that type, and an element of another IValidationResult type
                // would throw InvalidCastException here.
                yield return result;
            }
        }
        #endregion

    }
}
