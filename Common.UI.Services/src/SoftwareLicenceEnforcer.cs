/*
 * Checks one licensed module against up to three constraints from its constraint list: an expiry
 * date, an employee limit and a company limit. GetModuleLicenceInformation runs the three checks
 * in that order whenever a module is set, and collects one InfringementInformation per breach.
 * Each check compares a current value from an overridable property with the stored limit and
 * builds a descriptor of licence and module details. The constraint's enforcement level then
 * decides the user message, the shutdown flag and whether the licensing service is notified. The
 * user messages for levels 2 and 3 are built once, in the constructor, from MODULE_NAME.
 */
using System;
using System.Linq;
using Common.UI.Interfaces;
using QuaviTia.SSDP.SLS.Core;

namespace Common.UI.Services
{
    /// <summary>
    /// Provides Software Licence Enforcement
    /// </summary>
    public class SoftwareLicenceEnforcer
    {
        /// <summary>
        /// Receives every infringement notification the checks send.
        /// </summary>
        protected ISubscriptionLicensingService _subscriptionLicensingService;
        /// <summary>
        /// Licence whose serial number, customer identifier, software ID and version go into each
        /// descriptor; it is also passed with each notification.
        /// </summary>
        protected ISLSSoftware _softwareLicence;
        /// <summary>
        /// Module under check, which the constructor does not assign. While it is null,
        /// GetModuleLicenceInformation reports no module and runs no check.
        /// </summary>
        protected ISLSModule _module;

        // Virtual Read/Write Public Properties

        public virtual string MODULE_IDENTIFIER { get; set; }
        /// <summary>
        /// The constructor reads this to build the level 2 and 3 messages. Its value at that moment
        /// is fixed into them, and later assignments do not change them.
        /// </summary>
        public virtual string MODULE_NAME { get; set; }

        private DateTime? _expiryDate;

        /// <summary>
        /// Stands for today in the expiry check. The first read captures DateTime.Now and later
        /// reads reuse it, so an instance kept past midnight still compares against the day it was
        /// first read.
        /// </summary>
        protected DateTime ExpiryDate
        {
            get
            {
                if (!_expiryDate.HasValue)
                {
                    _expiryDate = DateTime.Now;
                }

                return _expiryDate.Value;
            }         
        }

        protected int? _activeEmployeeCount;

        /// <summary>
        /// Current employee count for the employee check. Without an override it is 0, so that
        /// check finds a breach only when the stored limit is negative.
        /// </summary>
        protected virtual int ActiveEmployeeCount { get; }

        protected int? _activeCompanyCount;

        /// <summary>
        /// Current company count for the company check. Unless overridden it is fixed at 1: a
        /// stored limit of "0" gives 1 &gt; 0 and a breach, while "1" or more gives none.
        /// </summary>
        protected virtual int ActiveCompanyCount
        {
            get
            {
                if (!_activeCompanyCount.HasValue)
                {
                    _activeCompanyCount = 1;
                }
                return _activeCompanyCount.Value;
            }
        }

        // Public Infringement Properties

        public const string INFRINGEMENT_PROPERTY_SERIALNUMBER = "Serial Number";
        public const string INFRINGEMENT_PROPERTY_ACCOUNTNUMBER = "Account Number";
        public const string INFRINGEMENT_PROPERTY_PRODUCTNAME = "Product Name";
        public const string INFRINGEMENT_PROPERTY_PRODUCTVERSION = "Product Version";
        public const string INFRINGEMENT_PROPERTY_MODULENAME = "Module Name";
        public const string INFRINGEMENT_PROPERTY_INFRINGEMENTDATE = "Infringement Date";
        public const string INFRINGEMENT_PROPERTY_INFRINGEMENTDETAILS = "Infringement Details";
        public const string INFRINGEMENT_PROPERTY_COMPANYNAME = "Company Name";

        // Constant Infringement Properties

        public const string EXPIRYDATE_INFRINGEMENT_CODE = "EDAT001";
        /// <summary>
        /// In these description templates, string.Format in each check fills the first placeholder
        /// with the current value and the second with the licensed limit.
        /// </summary>
        public const string EXPIRYDATE_INFRINGEMENT_MESSAGE = "The System Date {0} exceeds the Expiry Date Constraint of {1}";
        public const string ACTIVEEMPLOYEE_INFRINGEMENT_CODE = "AEMP002";
        public const string ACTIVEEMPLOYEE_INFRINGEMENT_MESSAGE = "The Active Employee Count of {0} exceeds the Active Employee Constraint of {1}";
        public const string ACTIVECOMPANY_INFRINGEMENT_CODE = "ACMP003";
        public const string ACTIVECOMPANY_INFRINGEMENT_MESSAGE = "The Active Company Count of {0} exceeds the Active Company Constraint of {1}";

        // Public Constraint Properties

        public const string EXPIRYDATE_CONSTRAINT_IDENTIFIER = "sage.validTo";
        /// <summary>
        /// Levels 2 and 3 are instance properties because they embed MODULE_NAME at construction;
        /// levels 0 and 1 use fixed constants.
        /// </summary>
        public string EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE { get; set; }
        public string EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE { get; set; }
        public const string EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE = "";
        public const string EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE = ""; 

        public const string ACTIVEEMPLOYEE_CONSTRAINT_IDENTIFIER = "sage.employeeCount";
        public string ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE { get; set; }
        public string ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE { get; set; }
        public const string ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE = "";
        public const string ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE = ""; 

        public const string ACTIVECOMPANY_CONSTRAINT_IDENTIFIER = "sage.companyDatasetCount";
        public string ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE { get; set; }
        public string ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE { get; set; }
        public const string ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE = "";
        public const string ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE = "";

        /// <summary>
        /// Initialises a new instance of the <see cref="SoftwareLicenceEnforcer"/> class.
        /// </summary>
        public SoftwareLicenceEnforcer(ISubscriptionLicensingService subscriptionLicensingService, ISLSSoftware softwareLicence)
        {
            _subscriptionLicensingService = subscriptionLicensingService;
            _softwareLicence = softwareLicence;

            EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE = MODULE_NAME + " may soon be unavailable because your subscription has expired. To ensure you don’t lose access to this feature, you should renew your subscription now.\r\nTo do this, contact our sales team on 0800 000 000.";
            EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE = MODULE_NAME + " is no longer available because your subscription has expired. To continue using this feature, you must renew your subscription.\r\nTo do this, contact our sales team on 0800 000 000.";

            ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE = "You’ve exceeded the employee limit that " + MODULE_NAME + " is licensed for. To continue to use this feature, you should renew your subscription now.\r\nTo do this, contact our sales team on 0800 000 000.";
            ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE = MODULE_NAME + " is no longer available because you’ve exceeded the employee limit you’re licenced for. To continue to use this feature, you must renew your subscription.\r\nTo do this, contact our sales team on 0800 000 000.";

            ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE = "You’ve exceeded the limit for the number of companies that " + MODULE_NAME + " is licensed for. To continue to use this feature, you should renew your subscription now.\r\nTo do this, contact our sales team on 0800 000 000.";
            ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE = MODULE_NAME + "  is no longer available because you’ve exceeded the limit for the number of companies you’re licensed for. To continue to use this feature, you must renew your subscription.\r\nTo do this, contact our sales team on 0800 000 000.";
        }

        private bool HasModule()
        {
            return _module != null;
        }

        /// <summary>
        /// Returns null when there is no module, no expiry constraint, an unparseable value or no
        /// breach. Otherwise it returns the infringement and, for every level except "0", notifies
        /// the licensing service.
        /// </summary>
        private IInfringementInformation HasInfringedExpiryDateConstraint()
        {
            IInfringementInformation returnValue = null;

            if (_module != null)
            {
                // The first constraint with this name wins, and later duplicates are ignored.
                var constraint = _module.Constraints.FirstOrDefault(c => c.Name == EXPIRYDATE_CONSTRAINT_IDENTIFIER);

                DateTime expiryDate;

                // The stored value is parsed with the current culture. A value that does not parse
                // counts as no constraint.
                if (constraint != null && DateTime.TryParse(constraint.Value, out expiryDate))
                {
                    // Only calendar days are compared, and the captured day must be strictly
                    // later. The expiry day itself therefore still passes, whatever the time.
                    if (ExpiryDate.Date > expiryDate.Date)
                    {
                        // Starts with no shutdown; the switch below sets the message and the
                        // shutdown flag from the enforcement level.
                        returnValue = new InfringementInformation
                        {
                            Message = string.Empty,
                            Code = EXPIRYDATE_INFRINGEMENT_CODE,
                            Shutdown = false
                        };

                        // Setup Infringement Descriptor

                        InfringementDescriptor infringementDescriptor = new InfringementDescriptor();

                        infringementDescriptor.Code = EXPIRYDATE_INFRINGEMENT_CODE;
                        // The description is formatted once and also stored as the details
                        // property, so both carry the same text.
                        infringementDescriptor.Description = string.Format(EXPIRYDATE_INFRINGEMENT_MESSAGE, ExpiryDate , expiryDate);

                        // All seven properties are added even at level "0", where the descriptor
                        // is never sent.
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_SERIALNUMBER, _softwareLicence.SoftwareSerialNumber);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_ACCOUNTNUMBER, _softwareLicence.CustomerIdentifier);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTNAME, _softwareLicence.SoftwareID);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTVERSION, _softwareLicence.SoftwareVersion);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_MODULENAME, _module.Name);
                        // The infringement date is read fresh from the clock and formatted with
                        // the current culture, so it can differ from the captured comparison day.
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDATE, DateTime.Now.ToString());
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDETAILS, infringementDescriptor.Description);

                        // Levels match as exact strings. "0" sends nothing; "1" and "2" notify
                        // without shutdown; "3", any other text or a null level falls to the
                        // default, which sets Shutdown and notifies.
                        switch (constraint.EnforcementLevel)
                        {
                            case "0":
                                returnValue.Message = EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE;
                                break;
                            case "1":
                                returnValue.Message = EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "2":
                                returnValue.Message = EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "3":
                            default:
                                returnValue.Message = EXPIRYDATE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE;
                                returnValue.Shutdown = true;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Same steps as the expiry check, but compares ActiveEmployeeCount with the stored integer
        /// limit. For example, a limit of "25" with 30 active employees is a breach, while 25 is
        /// not, because the test is strictly greater.
        /// </summary>
        private IInfringementInformation HasInfringedActiveEmployeeConstraint()
        {
            IInfringementInformation returnValue = null;

            if (_module != null)
            {
                var constraint = _module.Constraints.FirstOrDefault(c => c.Name == ACTIVEEMPLOYEE_CONSTRAINT_IDENTIFIER);

                int activeEmployeeCount;

                // A missing constraint, or a value that is not an integer such as "25.5", means
                // this check reports nothing.
                if (constraint != null && int.TryParse(constraint.Value, out activeEmployeeCount))
                {
                    if (ActiveEmployeeCount > activeEmployeeCount)
                    {
                        returnValue = new InfringementInformation
                        {
                            Message = string.Empty,
                            Code = ACTIVEEMPLOYEE_INFRINGEMENT_CODE,
                            Shutdown = false
                        };

                        // Setup Infringement Descriptor

                        InfringementDescriptor infringementDescriptor = new InfringementDescriptor();

                        infringementDescriptor.Code = ACTIVEEMPLOYEE_INFRINGEMENT_CODE;
                        infringementDescriptor.Description = string.Format(ACTIVEEMPLOYEE_INFRINGEMENT_MESSAGE, ActiveEmployeeCount, activeEmployeeCount);

                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_SERIALNUMBER, _softwareLicence.SoftwareSerialNumber);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_ACCOUNTNUMBER, _softwareLicence.CustomerIdentifier);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTNAME, _softwareLicence.SoftwareID);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTVERSION, _softwareLicence.SoftwareVersion);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_MODULENAME, _module.Name);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDATE, DateTime.Now.ToString());
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDETAILS, infringementDescriptor.Description);

                        // Levels map as in the expiry check: only "0" skips notification, and
                        // anything other than "0", "1" or "2" shuts down.
                        switch (constraint.EnforcementLevel)
                        {
                            case "0":
                                returnValue.Message = ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE;
                                break;
                            case "1":
                                returnValue.Message = ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "2":
                                returnValue.Message = ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "3":
                            default:
                                returnValue.Message = ACTIVEEMPLOYEE_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE;
                                returnValue.Shutdown = true;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Same steps again for the company limit. With the default count of 1, any stored limit of
        /// 0 or less is a breach.
        /// </summary>
        private IInfringementInformation HasInfringedActiveCompanyConstraint()
        {
            IInfringementInformation returnValue = null;

            if (_module != null)
            {
                var constraint = _module.Constraints.FirstOrDefault(c => c.Name == ACTIVECOMPANY_CONSTRAINT_IDENTIFIER);

                int activeCompanyCount;

                if (constraint != null && int.TryParse(constraint.Value, out activeCompanyCount))
                {
                    if (ActiveCompanyCount > activeCompanyCount)
                    {
                        // Code tells the caller which of the three constraints was breached;
                        // Shutdown becomes true only in the default branch.
                        returnValue = new InfringementInformation
                        {
                            Message = string.Empty,
                            Code = ACTIVECOMPANY_INFRINGEMENT_CODE,
                            Shutdown = false
                        };

                        // Setup Infringement Descriptor

                        InfringementDescriptor infringementDescriptor = new InfringementDescriptor();

                        infringementDescriptor.Code = ACTIVECOMPANY_INFRINGEMENT_CODE;
                        infringementDescriptor.Description = string.Format(ACTIVECOMPANY_INFRINGEMENT_MESSAGE, ActiveCompanyCount, activeCompanyCount);

                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_SERIALNUMBER, _softwareLicence.SoftwareSerialNumber);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_ACCOUNTNUMBER, _softwareLicence.CustomerIdentifier);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTNAME, _softwareLicence.SoftwareID);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_PRODUCTVERSION, _softwareLicence.SoftwareVersion);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_MODULENAME, _module.Name);
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDATE, DateTime.Now.ToString());
                        infringementDescriptor.AddProperty(INFRINGEMENT_PROPERTY_INFRINGEMENTDETAILS, infringementDescriptor.Description);

                        switch (constraint.EnforcementLevel)
                        {
                            case "0":
                                returnValue.Message = ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_0_MESSAGE;
                                break;
                            case "1":
                                returnValue.Message = ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_1_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "2":
                                returnValue.Message = ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_2_MESSAGE;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                            case "3":
                            default:
                                returnValue.Message = ACTIVECOMPANY_CONSTRAINT_ENFORCEMENTLEVEL_3_MESSAGE;
                                returnValue.Shutdown = true;
                                SendInfringementNotification(_softwareLicence, infringementDescriptor);
                                break;
                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// Any exception from the service is rethrown. A failed notification therefore ends the
        /// current check and the whole GetModuleLicenceInformation call, and the infringements
        /// collected before it are lost.
        /// </summary>
        internal void SendInfringementNotification(ISLSSoftware softwareLicence, InfringementDescriptor infringementDescriptor)
        {
            try
            {
                _subscriptionLicensingService.NotifyLicenceInfringement(softwareLicence, infringementDescriptor);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Always returns an object. With no module set, HasModule is false and the list is empty.
        /// Otherwise HasModule is true and zero to three infringements follow, in expiry, employee
        /// and company order. Notifications are sent during the checks, so every call sends them
        /// again for each breach at a level other than "0".
        /// </summary>
        public IModuleLicenceInformation GetModuleLicenceInformation()
        {
            ModuleLicenceInformation returnValue = new ModuleLicenceInformation
            {
                HasModule = false
            };

            if (HasModule())
            {
                returnValue.HasModule = true;

                var infringementInformation = HasInfringedExpiryDateConstraint();

                if (infringementInformation != null)
                {
                    returnValue.Infringements.Add(infringementInformation);
                }

                infringementInformation = HasInfringedActiveEmployeeConstraint();

                if (infringementInformation != null)
                {
                    returnValue.Infringements.Add(infringementInformation);
                }

                infringementInformation = HasInfringedActiveCompanyConstraint();

                if (infringementInformation != null)
                {
                    returnValue.Infringements.Add(infringementInformation);
                }
            }

            return returnValue;
        }
    }
}
