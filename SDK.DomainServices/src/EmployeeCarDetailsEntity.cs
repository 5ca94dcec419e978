/*
 * Holds one employee car record, mapped by attributes onto the sgtbl_EmployeeCarDetails table and
 * its columns. The key lives in a private EmployeeCarDetailsIdentifier, whose Reference is also
 * the employee reference: the Parent getter copies it into a cached EmployeeIdentifier, and the
 * Parent setter writes an employee reference back into the key. Validate yields hand-written
 * checks on the key and CarModel first, then whatever EntityValidator returns. Clone and
 * GetHashCode cover the same list of mapped data properties and leave out the key, AccessLevel and
 * PaymentPeriod.
 */
namespace SDK.DomainServices
{
    using System;
    using System.Linq.Expressions;
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;

    /// <summary>
    /// Metadata for the EmployeeCarDetailsEntity class.
    /// </summary>
    public class EmployeeCarDetailsEntityMetadata
    {
    }

    /// <summary>
    /// MetadataType points data annotation lookups at the empty metadata class above;
    /// AccessTableSource names the table that the AccessColumnSource names below belong to.
    /// </summary>
    [System.ComponentModel.DataAnnotations.MetadataType(typeof(EmployeeCarDetailsEntityMetadata))]
    [AccessTableSource("sgtbl_EmployeeCarDetails")]
    public class EmployeeCarDetailsEntity : SDK.DomainServices.Interfaces.IDomainEntity, IDomainEntityAccessLevel
    {
        /// <summary>
        /// Get/Set the UID
        /// </summary>
        public virtual SDK.CrossCutting.IIdentifier UID
        {
            get { 
                return this.uid; 
            }
            set { 
                // The hard cast throws InvalidCastException for any other IIdentifier type; a null
                // value passes through and leaves uid null, which Validate then reports.
                this.uid = (EmployeeCarDetailsIdentifier)value;
            }
        }

        /// <summary>
        /// Get/Set the Parent UID (if we have one)
        /// </summary>
        public virtual SDK.CrossCutting.IParentIdentifier Parent
        {
            get
            {
                // With a null uid the cached parent keeps whatever Reference it last held.
                if (this.uid != null) {
                    // The same parent instance is returned on every call and refreshed each time,
                    // so a caller holding it sees a later key change only after reading Parent
                    // again.
                    this.parent.Reference = this.uid.Reference;
                }
                return this.parent;
            }
            set
            {
                // Setting a parent on an entity whose key was cleared creates a fresh key, with
                // CarRegn null and Instance 0, rather than failing.
                if (this.uid == null) {
                    this.uid = new EmployeeCarDetailsIdentifier();
                }
                    // A null parent sets Reference to 0. A non-null value that is not an
                    // EmployeeIdentifier makes the as-cast null, so reading Reference throws
                    // NullReferenceException. The cached parent field is not touched here; the
                    // getter resyncs it from the key.
                    this.uid.Reference = (value != null) ? (value as EmployeeIdentifier).Reference : 0;

            }
        }

        /// <summary>
        /// Returns whether we have a parent (if we are abstract version and not new)
        /// </summary>
        public virtual bool HasParent
        {
            get
            {
                // Always true: a car record belongs to an employee, even for a new entity.
                return true;
            }
        }

        /// <summary>
        /// Returns the expected Type of any IIdentifier associated with this entity instance
        /// </summary>
        public virtual Type IdentityType
        {
            get
            {
                return typeof(EmployeeCarDetailsIdentifier);
            }
        }
        
        /// <summary>
        /// Returns the expected Type of any Parent IIdentifier associated with this entity instance
        /// </summary>
        public virtual Type ParentIdentityType
        {
            get
            {
                return typeof(EmployeeIdentifier);
            }
        }

        /// <summary>
        /// Provides a central location for implementing entity validation logic.
        /// </summary>
        public virtual System.Collections.Generic.IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> Validate(SDK.DomainServices.Interfaces.IEntityValidationContext validationContext)
        {
            // Validate the UID
            if (this.UID == null)
            {
                // The UID and Parent passed with each result let the caller tell which record
                // failed; when this fires both the UID and the later key checks are skipped
                // because they test UID for null.
                yield return new ValidationResult("This entity must have a UID.", "UID", this.UID, this.Parent);
            }
            // Two checks under the same field name: this one reports a null registration, the next
            // an empty one, so at most one CarRegn result comes out.
            if (validationContext.ShouldValidate("(UID as EmployeeCarDetailsIdentifier).CarRegn"))
            {
                // The setter only ever stores an EmployeeCarDetailsIdentifier or null, so after
                // the null test this as-cast cannot yield null.
                if ((this.UID != null) && (this.UID as EmployeeCarDetailsIdentifier).CarRegn == null)
                {
                    yield return new ValidationResult("This field cannot be null.", "(UID as EmployeeCarDetailsIdentifier).CarRegn", this.UID, this.Parent);
                }
            }
            if (validationContext.ShouldValidate("(UID as EmployeeCarDetailsIdentifier).CarRegn"))
            {
                if ((this.UID != null) && (this.UID as EmployeeCarDetailsIdentifier).CarRegn != null)
                {
                    // Only a zero-length string fails; a registration of spaces, such as " ",
                    // passes this check.
                    if ((this.UID as EmployeeCarDetailsIdentifier).CarRegn == string.Empty)
                    {
                        yield return new ValidationResult("This field cannot be empty.", "(UID as EmployeeCarDetailsIdentifier).CarRegn", this.UID, this.Parent);
                    }
                }
            }
            // A null CarModel is accepted here; only an empty string is reported.
            if (validationContext.ShouldValidate("CarModel"))
            {
                if ((this.CarModel != null ))
                {
                    if ((this.CarModel == string.Empty))
                    {
                        yield return new ValidationResult("This field cannot be empty.", "CarModel", this.UID, this.Parent);
                    }
                }
            }
            // Validate the rest of the object using the contexts for domain data validation, composite validation, and data annotaion validation
            foreach (ValidationResult validationResult in EntityValidator.Validate(this, validationContext))
            {
                // Because this is an iterator, no check runs until the caller enumerates the
                // results, and ShouldValidate is asked again on every enumeration. Results come in
                // a fixed order: the UID check, then CarRegn, then CarModel, then those from
                // EntityValidator.
                yield return validationResult;
            }
        }

        // Instance of the UID
        private EmployeeCarDetailsIdentifier uid = new EmployeeCarDetailsIdentifier();

        // Optional parent
        private EmployeeIdentifier parent = new EmployeeIdentifier();

        /// <summary>
        /// Initializes a new instance of the EmployeeCarDetailsEntity class.
        /// </summary>
        public EmployeeCarDetailsEntity() : 
                base()
        {
            // Nullable numeric properties start at 0 rather than null, so a new record reads as
            // zero amounts; dates and strings are left null.
            this.EngineCC = ((int)(0));
            this.ListPrice = ((double)(0));
            this.Accessory = ((double)(0));
            this.ClassicPrice = ((double)(0));
            this.ActualMiles = ((int)(0));
            this.UnavailableDays = ((short)(0));
            this.Capital = ((double)(0));
            this.ReimbtCar = ((double)(0));
            this.ReimbtFuel = ((double)(0));
            // Flags are set false explicitly, which matches the bool default.
            this.FuelCompanyProvdFlag = false;
            this.DieselFlag = false;
            this.ElectRotaryFlag = false;
            this.ConcurrentNo = ((short)(0));
            this.OverrideStatus = ((short)(0));
            this.CarStandardCharge = ((double)(0));
            this.CarRevisedCharge = ((double)(0));
            this.FuelStandardCharge = ((double)(0));
            this.FuelRevisedCharge = ((double)(0));
            this.ConcurrentFlag = false;
            this.FirstCarFlag = false;
            this.CarClass1ANI = ((double)(0));
            this.FuelClass1ANI = ((double)(0));
            this.UnavailableDaysStart = ((double)(0));
            this.UnavailableDaysEnd = ((double)(0));
            this.P46CarRequired = false;
            this.IsCarEndDateSet = false;
            this.CO2Emissions = ((int)(0));
            this.UnavailableDaysFuel = ((short)(0));
            // The only flag a new record starts with set true.
            this.ViewInP46CarMailbox = true;
            this.NumberOfSubmissions = ((int)(0));
            this.P46CarStatement1 = false;
            this.P46CarStatement2 = false;
            this.P46CarStatement3 = false;
            this.P46CarStatement4 = false;
            this.P46CarStatement5 = false;
            this.P46CarReplacedCarInstance = ((int)(0));
            this.P46CarReplacedCarEngineCC = ((int)(0));
            this.PrivateUsePayFrequency = ((int)(0));
            this.EmployeeMadeGoodFuelCosts = false;
            this.ChangedFlag = false;
            this.CashForegoneCar = ((double)(0));
            this.PayrolledCar = false;
            this.CurrentYearCarBenefit = ((double)(0));
            this.CurrentYearFuelBenefit = ((double)(0));
            this.CashForegoneFuel = ((double)(0));
        }

        /// <summary>
        /// AccessLevel and PaymentPeriod carry no AccessColumnSource and are neither cloned nor
        /// hashed.
        /// </summary>
        public virtual Nullable<short> AccessLevel { get; set; }
        public virtual EmployeePaymentPeriod PaymentPeriod { get; set; }
        /// <summary>
        /// MinimumLength = 1 states in annotation form the same empty-string rule that Validate
        /// applies by hand.
        /// </summary>
        [AccessColumnSource("CarModel")] 
        [System.ComponentModel.DataAnnotations.StringLength(-1, MinimumLength = 1, ErrorMessage = "")]
        public virtual string CarModel { get; set; }
        [AccessColumnSource("P46CarReplacedCarMakeModel")] 
        public virtual string P46CarReplacedCarMakeModel { get; set; }
        [AccessColumnSource("P46CarReplacedRegn")] 
        public virtual string P46CarReplacedRegn { get; set; }
        [AccessColumnSource("EngineCC")] 
        public virtual Nullable<int> EngineCC { get; set; }
        [AccessColumnSource("ListPrice")] 
        public virtual Nullable<double> ListPrice { get; set; }
        [AccessColumnSource("Accessory")] 
        public virtual Nullable<double> Accessory { get; set; }
        [AccessColumnSource("ClassicPrice")] 
        public virtual Nullable<double> ClassicPrice { get; set; }
        [AccessColumnSource("ActualMiles")] 
        public virtual Nullable<int> ActualMiles { get; set; }
        /// <summary>
        /// Dates have no constructor default and stay null until set.
        /// </summary>
        [AccessColumnSource("FirstRegnDate")] 
        public virtual Nullable<System.DateTime> FirstRegnDate { get; set; }
        [AccessColumnSource("FirstUsedDate")] 
        public virtual Nullable<System.DateTime> FirstUsedDate { get; set; }
        [AccessColumnSource("LastUsedDate")] 
        public virtual Nullable<System.DateTime> LastUsedDate { get; set; }
        [AccessColumnSource("UnavailableDays")] 
        public virtual Nullable<short> UnavailableDays { get; set; }
        [AccessColumnSource("Capital")] 
        public virtual Nullable<double> Capital { get; set; }
        [AccessColumnSource("ReimbtCar")] 
        public virtual Nullable<double> ReimbtCar { get; set; }
        [AccessColumnSource("ReimbtFuel")] 
        public virtual Nullable<double> ReimbtFuel { get; set; }
        [AccessColumnSource("FuelCompanyProvdFlag")] 
        public virtual bool FuelCompanyProvdFlag { get; set; }
        [AccessColumnSource("DieselFlag")] 
        public virtual bool DieselFlag { get; set; }
        [AccessColumnSource("ElectRotaryFlag")] 
        public virtual bool ElectRotaryFlag { get; set; }
        [AccessColumnSource("ConcurrentNo")] 
        public virtual Nullable<short> ConcurrentNo { get; set; }
        [AccessColumnSource("OverrideStatus")] 
        public virtual Nullable<short> OverrideStatus { get; set; }
        [AccessColumnSource("CarStandardCharge")] 
        public virtual Nullable<double> CarStandardCharge { get; set; }
        [AccessColumnSource("CarRevisedCharge")] 
        public virtual Nullable<double> CarRevisedCharge { get; set; }
        [AccessColumnSource("FuelStandardCharge")] 
        public virtual Nullable<double> FuelStandardCharge { get; set; }
        [AccessColumnSource("FuelRevisedCharge")] 
        public virtual Nullable<double> FuelRevisedCharge { get; set; }
        [AccessColumnSource("ConcurrentFlag")] 
        public virtual bool ConcurrentFlag { get; set; }
        [AccessColumnSource("FirstCarFlag")] 
        public virtual bool FirstCarFlag { get; set; }
        [AccessColumnSource("CarClass1ANI")] 
        public virtual Nullable<double> CarClass1ANI { get; set; }
        [AccessColumnSource("FuelClass1ANI")] 
        public virtual Nullable<double> FuelClass1ANI { get; set; }
        [AccessColumnSource("UnavailableDaysStart")] 
        public virtual Nullable<double> UnavailableDaysStart { get; set; }
        [AccessColumnSource("UnavailableDaysEnd")] 
        public virtual Nullable<double> UnavailableDaysEnd { get; set; }
        [AccessColumnSource("P46CarRequired")] 
        public virtual bool P46CarRequired { get; set; }
        [AccessColumnSource("IsCarEndDateSet")] 
        public virtual bool IsCarEndDateSet { get; set; }
        /// <summary>
        /// Free-text field with no check in Validate.
        /// </summary>
        [AccessColumnSource("TypeFuelOrPower")] 
        public virtual string TypeFuelOrPower { get; set; }
        [AccessColumnSource("CO2Emissions")] 
        public virtual Nullable<int> CO2Emissions { get; set; }
        [AccessColumnSource("NoAppCO2Emissions")] 
        public virtual bool NoAppCO2Emissions { get; set; }
        [AccessColumnSource("UnavailableDaysFuel")] 
        public virtual Nullable<short> UnavailableDaysFuel { get; set; }
        /// <summary>
        /// Starts true from the constructor, unlike every other flag.
        /// </summary>
        [AccessColumnSource("ViewInP46CarMailbox")] 
        public virtual bool ViewInP46CarMailbox { get; set; }
        [AccessColumnSource("NumberOfSubmissions")] 
        public virtual Nullable<int> NumberOfSubmissions { get; set; }
        [AccessColumnSource("DateFuelWithdrawn")] 
        public virtual Nullable<System.DateTime> DateFuelWithdrawn { get; set; }
        [AccessColumnSource("FuelReinstated")] 
        public virtual bool FuelReinstated { get; set; }
        [AccessColumnSource("P46CarStatement1")] 
        public virtual bool P46CarStatement1 { get; set; }
        [AccessColumnSource("P46CarStatement2")] 
        public virtual bool P46CarStatement2 { get; set; }
        [AccessColumnSource("P46CarStatement3")] 
        public virtual bool P46CarStatement3 { get; set; }
        [AccessColumnSource("P46CarStatement4")] 
        public virtual bool P46CarStatement4 { get; set; }
        [AccessColumnSource("P46CarStatement5")] 
        public virtual bool P46CarStatement5 { get; set; }
        [AccessColumnSource("P46CarReplacedCarInstance")] 
        public virtual Nullable<int> P46CarReplacedCarInstance { get; set; }
        [AccessColumnSource("P46CarReplacedCarEngineCC")] 
        public virtual Nullable<int> P46CarReplacedCarEngineCC { get; set; }
        [AccessColumnSource("PrivateUsePayFrequency")] 
        public virtual Nullable<int> PrivateUsePayFrequency { get; set; }
        [AccessColumnSource("EmployeeMadeGoodFuelCosts")] 
        public virtual bool EmployeeMadeGoodFuelCosts { get; set; }
        [AccessColumnSource("FuelCompanyProvdDate")] 
        public virtual Nullable<System.DateTime> FuelCompanyProvdDate { get; set; }
        [AccessColumnSource("ChangedFlag")] 
        public virtual bool ChangedFlag { get; set; }
        [AccessColumnSource("CashForegoneCar")] 
        public virtual Nullable<double> CashForegoneCar { get; set; }
        [AccessColumnSource("PayrolledCar")] 
        public virtual bool PayrolledCar { get; set; }
        [AccessColumnSource("CurrentYearCarBenefit")] 
        public virtual Nullable<double> CurrentYearCarBenefit { get; set; }
        [AccessColumnSource("CurrentYearFuelBenefit")] 
        public virtual Nullable<double> CurrentYearFuelBenefit { get; set; }
        /// <summary>
        /// Last mapped property; Clone and GetHashCode both end with it, and a new mapped property
        /// has to be added to both.
        /// </summary>
        [AccessColumnSource("CashForegoneFuel")] 
        public virtual Nullable<double> CashForegoneFuel { get; set; }

        /// <summary>
        /// Clone the Entity
        /// </summary>
        public virtual object Clone()
        {
            // The clone starts from constructor defaults, which the following lines overwrite for
            // every data property. It keeps its own fresh key from the field initializer, so its
            // UID has Reference 0, CarRegn null and Instance 0 until the caller assigns one.
            EmployeeCarDetailsEntity clone = new EmployeeCarDetailsEntity();
			// Strings and nullable values are copied as values, so later edits to the clone's
			// properties do not reach the source.
			clone.CarModel = this.CarModel;
			clone.P46CarReplacedCarMakeModel = this.P46CarReplacedCarMakeModel;
			clone.P46CarReplacedRegn = this.P46CarReplacedRegn;
			clone.EngineCC = this.EngineCC;
			clone.ListPrice = this.ListPrice;
			clone.Accessory = this.Accessory;
			clone.ClassicPrice = this.ClassicPrice;
			clone.ActualMiles = this.ActualMiles;
			clone.FirstRegnDate = this.FirstRegnDate;
			clone.FirstUsedDate = this.FirstUsedDate;
			clone.LastUsedDate = this.LastUsedDate;
			clone.UnavailableDays = this.UnavailableDays;
			clone.Capital = this.Capital;
			clone.ReimbtCar = this.ReimbtCar;
			clone.ReimbtFuel = this.ReimbtFuel;
			clone.FuelCompanyProvdFlag = this.FuelCompanyProvdFlag;
			clone.DieselFlag = this.DieselFlag;
			clone.ElectRotaryFlag = this.ElectRotaryFlag;
			clone.ConcurrentNo = this.ConcurrentNo;
			clone.OverrideStatus = this.OverrideStatus;
			clone.CarStandardCharge = this.CarStandardCharge;
			clone.CarRevisedCharge = this.CarRevisedCharge;
			clone.FuelStandardCharge = this.FuelStandardCharge;
			clone.FuelRevisedCharge = this.FuelRevisedCharge;
			clone.ConcurrentFlag = this.ConcurrentFlag;
			clone.FirstCarFlag = this.FirstCarFlag;
			clone.CarClass1ANI = this.CarClass1ANI;
			clone.FuelClass1ANI = this.FuelClass1ANI;
			clone.UnavailableDaysStart = this.UnavailableDaysStart;
			clone.UnavailableDaysEnd = this.UnavailableDaysEnd;
			clone.P46CarRequired = this.P46CarRequired;
			clone.IsCarEndDateSet = this.IsCarEndDateSet;
			clone.TypeFuelOrPower = this.TypeFuelOrPower;
			clone.CO2Emissions = this.CO2Emissions;
			clone.NoAppCO2Emissions = this.NoAppCO2Emissions;
			clone.UnavailableDaysFuel = this.UnavailableDaysFuel;
			clone.ViewInP46CarMailbox = this.ViewInP46CarMailbox;
			clone.NumberOfSubmissions = this.NumberOfSubmissions;
			clone.DateFuelWithdrawn = this.DateFuelWithdrawn;
			clone.FuelReinstated = this.FuelReinstated;
			clone.P46CarStatement1 = this.P46CarStatement1;
			clone.P46CarStatement2 = this.P46CarStatement2;
			clone.P46CarStatement3 = this.P46CarStatement3;
			clone.P46CarStatement4 = this.P46CarStatement4;
			clone.P46CarStatement5 = this.P46CarStatement5;
			clone.P46CarReplacedCarInstance = this.P46CarReplacedCarInstance;
			clone.P46CarReplacedCarEngineCC = this.P46CarReplacedCarEngineCC;
			clone.PrivateUsePayFrequency = this.PrivateUsePayFrequency;
			clone.EmployeeMadeGoodFuelCosts = this.EmployeeMadeGoodFuelCosts;
			clone.FuelCompanyProvdDate = this.FuelCompanyProvdDate;
			clone.ChangedFlag = this.ChangedFlag;
			clone.CashForegoneCar = this.CashForegoneCar;
			clone.PayrolledCar = this.PayrolledCar;
			clone.CurrentYearCarBenefit = this.CurrentYearCarBenefit;
			clone.CurrentYearFuelBenefit = this.CurrentYearFuelBenefit;
			clone.CashForegoneFuel = this.CashForegoneFuel;
            // AccessLevel and PaymentPeriod are not carried over, so the clone has them at their
            // defaults.
            return clone;
        }

/// <summary>
/// Default hashing method
/// </summary>
        public override int GetHashCode()
        {
            // Seeded with 37 and folded with each data property in the same order as Clone; the
            // key is not included, so two records for different cars with identical data hash
            // alike.
            int hash = 37;
            // Null strings, dates and nullable numbers are passed as they are; the result depends
            // on how Entity.Hash folds them.
            Entity.Hash(ref hash, this.CarModel);
            Entity.Hash(ref hash, this.P46CarReplacedCarMakeModel);
            Entity.Hash(ref hash, this.P46CarReplacedRegn);
            Entity.Hash(ref hash, this.EngineCC);
            Entity.Hash(ref hash, this.ListPrice);
            Entity.Hash(ref hash, this.Accessory);
            Entity.Hash(ref hash, this.ClassicPrice);
            Entity.Hash(ref hash, this.ActualMiles);
            Entity.Hash(ref hash, this.FirstRegnDate);
            Entity.Hash(ref hash, this.FirstUsedDate);
            Entity.Hash(ref hash, this.LastUsedDate);
            Entity.Hash(ref hash, this.UnavailableDays);
            Entity.Hash(ref hash, this.Capital);
            Entity.Hash(ref hash, this.ReimbtCar);
            Entity.Hash(ref hash, this.ReimbtFuel);
            Entity.Hash(ref hash, this.FuelCompanyProvdFlag);
            Entity.Hash(ref hash, this.DieselFlag);
            Entity.Hash(ref hash, this.ElectRotaryFlag);
            Entity.Hash(ref hash, this.ConcurrentNo);
            Entity.Hash(ref hash, this.OverrideStatus);
            Entity.Hash(ref hash, this.CarStandardCharge);
            Entity.Hash(ref hash, this.CarRevisedCharge);
            Entity.Hash(ref hash, this.FuelStandardCharge);
            Entity.Hash(ref hash, this.FuelRevisedCharge);
            Entity.Hash(ref hash, this.ConcurrentFlag);
            Entity.Hash(ref hash, this.FirstCarFlag);
            Entity.Hash(ref hash, this.CarClass1ANI);
            Entity.Hash(ref hash, this.FuelClass1ANI);
            Entity.Hash(ref hash, this.UnavailableDaysStart);
            Entity.Hash(ref hash, this.UnavailableDaysEnd);
            Entity.Hash(ref hash, this.P46CarRequired);
            Entity.Hash(ref hash, this.IsCarEndDateSet);
            Entity.Hash(ref hash, this.TypeFuelOrPower);
            Entity.Hash(ref hash, this.CO2Emissions);
            Entity.Hash(ref hash, this.NoAppCO2Emissions);
            Entity.Hash(ref hash, this.UnavailableDaysFuel);
            Entity.Hash(ref hash, this.ViewInP46CarMailbox);
            Entity.Hash(ref hash, this.NumberOfSubmissions);
            Entity.Hash(ref hash, this.DateFuelWithdrawn);
            Entity.Hash(ref hash, this.FuelReinstated);
            Entity.Hash(ref hash, this.P46CarStatement1);
            Entity.Hash(ref hash, this.P46CarStatement2);
            Entity.Hash(ref hash, this.P46CarStatement3);
            Entity.Hash(ref hash, this.P46CarStatement4);
            Entity.Hash(ref hash, this.P46CarStatement5);
            Entity.Hash(ref hash, this.P46CarReplacedCarInstance);
            Entity.Hash(ref hash, this.P46CarReplacedCarEngineCC);
            Entity.Hash(ref hash, this.PrivateUsePayFrequency);
            Entity.Hash(ref hash, this.EmployeeMadeGoodFuelCosts);
            Entity.Hash(ref hash, this.FuelCompanyProvdDate);
            Entity.Hash(ref hash, this.ChangedFlag);
            Entity.Hash(ref hash, this.CashForegoneCar);
            Entity.Hash(ref hash, this.PayrolledCar);
            Entity.Hash(ref hash, this.CurrentYearCarBenefit);
            Entity.Hash(ref hash, this.CurrentYearFuelBenefit);
            Entity.Hash(ref hash, this.CashForegoneFuel);
            // A clone made by Clone returns the same hash as its source, because both methods
            // cover the same properties.
            return hash;  
        }
    }
}
