/*
 * Declares the contracts of an SDK service layer: the IApi entry point that hands out application
 * services, the validation, locking, event, configuration and profiling interfaces those services
 * combine, and the DTO, result and validation shapes they exchange. It also holds two event DTOs,
 * an exception, the enums used by these contracts, and EnumHelpers, which reads
 * DescriptionAttribute and DefaultValueAttribute from the enums by reflection. A caller obtains an
 * IAppService through IApi.Get, passes DTOs to commands together with a CommandOperation, and
 * reads back an IResult whose IValidationCollection reports success. EnumHelpers keeps no state;
 * its results come only from the attributes declared on each enum and its members.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using Ninject.Activation;
using Ninject.Planning.Targets;
using SDK.API.Interfaces.Enumerations;
using SDK.CrossCutting;
using SDK.ExternalServices.Interfaces;

namespace SDK.API.Interfaces
{
    /// <summary>
    /// Implements both ISdkEventDTO and IDTO, so it meets the constraint on IEventBus.Publish and
    /// Subscribe and also carries the usual DTO identifier, parent and validators, with no members
    /// of its own beyond those.
    /// </summary>
    public class CancelEventDTO : ISdkEventDTO, IDTO
    {
        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }
    }
    /// <summary>
    /// Event DTO for IEventBus like CancelEventDTO, adding two counters and two texts; nothing here
    /// checks that Progress stays between 0 and Total.
    /// </summary>
    public class ProgressEventDTO : ISdkEventDTO, IDTO
    {
        public int Progress { get; set; }

        public int Total { get; set; }

        public string OperationDescription { get; set; }

        public string EventDescription { get; set; }

        public IClientIdentifier UID { get; set; }

        public IClientIdentifier Parent { get; set; }

        public ICollection<IPropertyValidator> Validators { get; set; }
    }
    /// <summary>
    /// Both constructors take an inner exception, which becomes InnerException; the single-argument
    /// form passes no message text of its own.
    /// </summary>
    public class ServiceNotFoundException : Exception
    {
        public ServiceNotFoundException(Exception inner)
            : base(string.Empty, inner)
        {
        }

        public ServiceNotFoundException(string message, Exception inner)
            : base(message, inner)
        {
        }
    }
}

namespace SDK.API.Interfaces.Enumerations
{
    public static class EnumHelpers
    {
        #region Description

        /// <summary>
        /// Finds the enum's public field named by value.ToString() and returns its
        /// DescriptionAttribute text, or the member name when the field has no attribute. Example:
        /// AbsenceType.JuryService gives "Jury", while AbsenceCategory.Holiday, which has no
        /// attribute, gives "Holiday". In AEInformationGiven and AEProvider each alias carries the
        /// same text as the member it equals, so the result does not depend on which alias name
        /// ToString picks.
        /// </summary>
        public static string Description(this Enum value)
        {
            var descriptionAttribute = Attribute.GetCustomAttribute(value.GetType().GetField(value.ToString()), typeof(DescriptionAttribute)) as DescriptionAttribute;

            return descriptionAttribute == null ? value.ToString() : descriptionAttribute.Description;
        }

        /// <summary>
        /// Inverse of Description: it returns the value of the first field whose
        /// DescriptionAttribute text equals description, or, for a field without the attribute,
        /// whose name equals it. The comparison uses string ==, which is ordinal and
        /// case-sensitive, so with AbsenceReason "X" yields Waiting and "x" yields WaitingPending.
        /// A T that is not an enum throws InvalidOperationException, and no match throws
        /// ArgumentException.
        /// </summary>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);

            if (!type.IsEnum)
            {
                throw new InvalidOperationException();
            }

            // Fields are tried in the order reflection returns them and the first match wins.
            // Aliases with equal numbers give the same value either way, but where two distinct
            // numbers share a text, as AbsenceType's Sickness and Historical do, that order
            // decides which comes back.
            foreach (var field in type.GetFields())
            {
                // A field with a DescriptionAttribute matches only by its text, never by its name:
                // AbsenceReason.Sickness is found by "A", not by "Sickness".
                if (Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute)) is DescriptionAttribute attribute)
                {
                    if (attribute.Description == description)

                        return (T)field.GetValue(null);
                }
                else
                {
                    // Reached only for fields without a DescriptionAttribute, such as the members
                    // of AbsenceCategory, so "Holiday" returns AbsenceCategory.Holiday.
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("Not found.", nameof(description));
        }

        #endregion

        #region Default Value

        /// <summary>
        /// Returns the value named by the [DefaultValue] attribute on the enum type. The argument's
        /// own value is ignored and only its type matters, so AbsenceHalfDayType.PM.Default()
        /// returns FullDay. A type without the attribute, such as AbsenceReason or AEProvider, or
        /// an attribute value that is not a defined member, ends in NotImplementedException naming
        /// the value.
        /// </summary>
        public static Enum Default(this Enum value)
        {
            var t = value.GetType();
            // GetSingleClassAttribute unwraps a Nullable type first, so the attribute is looked up
            // on the enum type itself.
            var dva = GetSingleClassAttribute<DefaultValueAttribute>(t);

            if (dva != null)
            {
                var v = dva.Value;

                // For a non-nullable t this is null; IsNullableEnum(t) is then false, and && stops
                // before Enum.IsDefined receives the null.
                var type = Nullable.GetUnderlyingType(t);
                // This check is needed because if value is nullable then 
                // type is t.GetGenericArguments()[0] due to https://docs.microsoft.com/en-us/dotnet/api/system.nullable.getunderlyingtype
                if (IsNullableEnum(t) && Enum.IsDefined(type, v)) return v as Enum;

                // Confirms the attribute's value is a named member of this enum, e.g. OptOutNotice
                // (0) for AENoticeType.
                if (Enum.IsDefined(t, v)) return v as Enum;
            }

            throw new NotImplementedException(string.Format(
                "Trying to use an enum default for an item that doesn't have one: {0}", value));
        }


        /// <summary>
        /// True only for Nullable&lt;E&gt; where E is an enum; for a plain type u is null and the
        /// result is false.
        /// </summary>
        static bool IsNullableEnum(Type t)
        {
            Type u = Nullable.GetUnderlyingType(t);
            return (u != null) && u.IsEnum;
        }

        /// <summary>
        /// Compares the open generic definition, so any Nullable&lt;X&gt; counts, whether or not X
        /// is an enum.
        /// </summary>
        static bool IsNullable(Type t)
        {
            return t.IsGenericType &&
                t.GetGenericTypeDefinition() == typeof(Nullable<>);
        }

        /// <summary>
        /// Returns the first attribute of type U on t, inherited ones included, or null when there
        /// is none. Nullable&lt;X&gt; is first replaced by X, so attributes declared on the enum
        /// are found.
        /// </summary>
        static U GetSingleClassAttribute<U>(Type t) where
            U : System.Attribute
        {
            if (IsNullable(t))
                t = Nullable.GetUnderlyingType(t);

            MemberInfo obj = t;
            if (obj != null)
            {
                object[] attrs = obj.GetCustomAttributes(typeof(U), true);
                // When several attributes match, only attrs[0] is returned.
                if (attrs.Length > 0)
                    return (U)attrs[0];
            }

            return null;
        }

        #endregion
    }
}

namespace SDK.API.Interfaces.DTOs
{
    /// <summary>
    /// DateDue is a plain DateTime, so an unset due date reads as DateTime.MinValue, whereas
    /// DateGiven and SchemeStartDate can be null.
    /// </summary>
    public class EmployeeCorrespondenceDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }

        public string EmployeeName { get; set; }
        public int Reference { get; set; }
        public string NINumber { get; set; }
        public string Group { get; set; }
        public CorrespondenceFormat Format { get; set; }
        /// <summary>
        /// AEInformationGiven has aliases, so several member names can stand for the same stored
        /// number here.
        /// </summary>
        public AEInformationGiven InformationType { get; set; }
        public DateTime DateDue { get; set; }
        public DateTime? DateGiven { get; set; }
        public DateTime? SchemeStartDate { get; set; }
        /// <summary>
        /// SentBy is a free string, separate from the AECorrespondenceSentBy enum declared below,
        /// whose Description yields "Provider" or "User".
        /// </summary>
        public string SentBy { get; set; }
    }
}

namespace SDK.API.Interfaces
{
    /// <summary>
    /// Only four distinct numbers exist: Execute and every alias set equal to it are 0, Validate is
    /// 1, Authorised is 2 and Read is 3. Code that compares or switches on the value therefore
    /// cannot tell Save from Import, and ToString on such a value returns one of the alias names,
    /// not necessarily Execute.
    /// </summary>
    public enum CommandOperation
    {
        Execute,

        /// <summary>
        /// The names the pension providers service gives a command it runs outside the caller's
        /// UI: the same operation as Execute.
        /// </summary>
        Market = Execute,
        Local = Execute,

        /// <summary>
        /// Only runs the validation functions
        /// </summary>
        Validate,

        /// <summary>
        /// Only runs the authorisation functions
        /// </summary>
        Authorised,

        /// <summary>
        /// Runs the command and commits its changes: the same operation as Execute.
        /// </summary>
        Save = Execute,

        /// <summary>
        /// Runs the command that updates records and commits them: the same operation as Execute.
        /// </summary>
        Update = Execute,

        /// <summary>
        /// Runs the command that changes records and commits them: the same operation as Execute.
        /// </summary>
        Modify = Execute,

        /// <summary>
        /// The names the auto-enrolment services give a command that is run and committed: the
        /// same operation as Execute.
        /// </summary>
        Add = Execute,
        Change = Execute,
        Insert = Execute,
        Write = Execute,
        Import = Execute,
        Defer = Execute,
        AllowInvalid = Execute,
        /// <summary>
        /// None is also 0, so default(CommandOperation) equals Execute and every other alias.
        /// </summary>
        None = Execute,

        /// <summary>
        /// The names the online documents and timesheets screens give a command that is run and
        /// committed: the same operation as Execute.
        /// </summary>
        Default = Execute,
        InsertOrUpdate = Execute,
        /// <summary>
        /// A member added after an alias without an explicit value takes the alias plus one, which
        /// is 1, the same number as Validate; Read is set to 3 explicitly, so it stays distinct.
        /// </summary>
        ExternalSource = Execute,

        /// <summary>
        /// Reads only: a command run with it is rolled back.
        /// </summary>
        Read = 3
    }

    /// <summary>
    /// Get&lt;T&gt; requires, at compile time, a reference type that implements IAppService;
    /// Get(Type) offers the same lookup for a type known only at run time.
    /// </summary>
    public interface IApi : IServiceApi, IDisposable
    {
        List<Type> Domains();

        bool Connected();

        bool Disconnect();

        T Get<T>() where T : class, IAppService;

        IAppService Get(Type t);

        IResult Upgrade(CommandOperation operation);
    }

    public interface IAppService : IServiceEvents, IPessimisticLock, 
        IDTOValidation, IProfiling, IConfiguration, IDisposable
    {
        void Startup();

        /// <summary>
        /// Returns an IValidationCollection, the same type that IResult.Validation holds.
        /// </summary>
        IValidationCollection CreateLog();
    }

    public interface IAppServiceProxy
    {
        /// <summary>
        /// The Type overload takes the same token, service provider and authorisation for a type
        /// known only at run time, and returns object instead of T.
        /// </summary>
        T Create<T>(IToken token, IExternalServiceProvider serviceProvider,
                    IAuthorisation authorisation) where T : class;

        object Create(Type t, IToken token, IExternalServiceProvider serviceProvider, IAuthorisation authorisation);
    }

    public interface IClientCompany
    {
        string UniqueId { get; set; }

        string CompanyId { get; set; }

        string Name { get; set; }

        string Path { get; set; }

        string TaxDistRef { get; set; }

        string DataFolder { get; set; }

        string DatabasePath { get; }

        bool ThrowIfFileMissing { get; }
    }

    public interface IClientIdentifier
    {
        string Value { get; set; }

        int State { get; set; }

        string Type { get; set; }

        string ParentType { get; set; }

        string ProjectionType { get; set; }
    }

    public interface IClientLogin
    {
        IClientCompany Company { get; set; }

        string UserName { get; set; }

        string Password { get; set; }
    }

    public interface IClientLoginAccess : IClientLogin
    {
        string PayrollMdwPath { get; set; }
    }

    [Description("Service configuration")]
    public interface IConfiguration
    {
        IResult MultiThreaded(CommandOperation operation, bool enabled);

        IResult Caching(CommandOperation operation, bool enabled);
    }

    /// <summary>
    /// Each DTO carries its own identifier, its parent's identifier and its validators;
    /// CancelEventDTO, ProgressEventDTO and EmployeeCorrespondenceDTO implement it.
    /// </summary>
    public interface IDTO
    {
        IClientIdentifier UID { get; set; }

        IClientIdentifier Parent { get; set; }

        ICollection<IPropertyValidator> Validators { get; set; }
    }

    /// <summary>
    /// Validators and templates can be requested either by DTO type or by a DTO name string, and
    /// the name overloads take the DTO as IDTO instead of T.
    /// </summary>
    public interface IDTOValidation
    {
        ICollection<IPropertyValidator> GetValidators<T>() where T:IDTO;

        ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO;

        T Template<T>() where T:class,IDTO;

        ICollection<IPropertyValidator> GetValidators(string dtoName);

        ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data);

        object Template(string dtoName);

        ICollection<string> DtoNames();

        ICollection<IDtoDescriptor> DtoDescriptors();
    }

    public interface IDtoDescriptor
    {
        string DtoName { get; }

        string FormattedString { get; }

        List<string> Parameters { get; }
    }

    public interface IEmployeeValidation
    {
        string Name { get; set; }

        string Ref { get; set; }

        string NiNumber { get; set; }

        string Error { get; set; }

        ImportType Action { get; set; }

        string AlternativeUniqueId { get; set; }

        List<ExportType> ExportActions { get; set; }

        DateTime PeriodStartDate { get; set; }
    }

    public interface IEmployeeValidationResult : IValidationResult
    {
        IEmployeeValidation EmployeeValidation { get; }
    }

    public interface IEventBus
    {
        void Subscribe<T>(Action<T> callback) where T : ISdkEventDTO;

        void Publish<T>(T args) where T : ISdkEventDTO;

        void Clear();
    }

    public interface IGenericProxy
    {
        object Create(Type t, params INinjectParam[] args);
    }

    public interface ILockOwner
    {
        string Username { get; set; }

        string MachineName { get; set; }
    }

    public interface ILockResult
    {
        LockStatus LockStatus { get; set; }

        LockType LockType { get; set; }

        IClientIdentifier EmployeeId { get; set; }

        ILockOwner Owner { get; set; }
    }

    /// <summary>
    /// Follows the shape of a Ninject parameter: a name, whether child resolutions inherit it, and
    /// a callback that computes the value from the activation IContext and the injection ITarget.
    /// </summary>
    public interface INinjectParam
    {
        string Name { get; }

        bool ShouldInherit { get; }

        Func<IContext, ITarget, object > ValueCallback { get; }
    }

    public interface IPage
    {
        int Start { get; set; }

        int Length { get; set; }
    }

    public interface IPessimisticLock
    {
        /// <summary>
        /// Each method takes a params array, so a call with no identifiers passes an empty array;
        /// each ILockResult returned carries a status, a lock type, an employee identifier and an
        /// owner.
        /// </summary>
        ILockResult [] Status (params IClientIdentifier [] identifier);

        ILockResult[] Lock(params IClientIdentifier[] identifier);

        ILockResult[] Unlock(params IClientIdentifier[] identifier);
    }

    public interface IProfiling
    {
        void SetProfileVerbose(CommandOperation operation, bool value);
    }

    public interface IPropertyValidator
    {
        string Name { get; }

        string Error { get; }
    }

    public interface IPropertyValidatorPattern : IPropertyValidator
    {
        string Pattern { get; }
    }

    public interface IPropertyValidatorRange : IPropertyValidator
    {
        Object MinValue { get; }

        Object MaxValue { get; }
    }

    public interface IPropertyValidatorStringLength : IPropertyValidator
    {
        /// <summary>
        /// Both bounds are nullable, so a validator can carry one limit without the other.
        /// </summary>
        int? MinLength { get; }
        int? MaxLength { get; }
    }

    /// <summary>
    /// A required field: the value must be given.
    /// </summary>
    public interface IPropertyValidatorRequired : IPropertyValidator
    {
    }

    /// <summary>
    /// A JSON document that the DTO mapper maps to and from DTOs.
    /// </summary>
    public interface IJson
    {
    }

    public interface IResponse
    {
        ResponseStatus Status { get; }
    }

    /// <summary>
    /// Create and Update return IResult&lt;T&gt;, which adds Data to the validation collection,
    /// while Delete returns only IResult; each takes a CommandOperation, so Read or Validate can be
    /// passed as well as the Execute aliases.
    /// </summary>
    public interface IRestCommands<T> where T : IDTO
    {
        IResult<T> Create(T dto, CommandOperation operation);

        IResult<T> Update(T dto, CommandOperation operation);

        IResult Delete(T dto, CommandOperation operation);
    }

    public interface IRestQueries<T> where T : IDTO
    {
        T Read(IClientIdentifier id);

        ICollection<T> ReadAll();

        ICollection<T> ReadPage(IPage page);

        int Count();

        T Template();
    }

    public interface IResult
    {
        IValidationCollection Validation { get; set; }
    }

    public interface IResult<T> : IResult
    {
        T Data { get; set; }
    }
    
    public interface IServiceApi
    {
        string SupportedDataVersion { get; }

        IClientCompany DefaultCompany { get; set; }

        bool CheckVersion();
    }

    public interface IServiceEvents
    {
        IEventBus Events { get; }
    }

    /// <summary>
    /// A collection of IValidationResult that also exposes a single Succeeded flag.
    /// </summary>
    public interface IValidationCollection : ICollection<IValidationResult>
    {
        bool Succeeded { get; }
    }

    public interface IValidationResult
    {
        ValidationResultType ResultType { get; set; }

        ValidationObjectType ObjectType { get; set; }

        string EntityName { get; set; }

        ICollection<string> PropertyNames { get; set; }

        string Description { get; set; }

        string DebugInformation { get; set; }

        int UID { get; set; }

        int ParentUID { get; set; }

        int Id { get; set; }

        Uri Link { get; set; }
    }

    /// <summary>
    /// Locked is 0, so default(LockStatus) is Locked, not NotLocked.
    /// </summary>
    public enum LockStatus
    {
        Locked,
        NotLocked
    }

    public enum LockType
    {
        Global,
        Nominal,
        Reports,
        Login,
        Employee
    }

    /// <summary>
    /// Ok is 0, so a ResponseStatus that is never set reads as Ok.
    /// </summary>
    public enum ResponseStatus
    {
        Ok,

        NotAllowed,

        InvalidOperation
    }

    public enum ValidationObjectType
    {
        DTO,

        Entity,

        Collection,

        Rule
    }

    /// <summary>
    /// Error is 0, so a result whose ResultType is never set reads as Error; the members run from
    /// Error (0) to Common (6).
    /// </summary>
    public enum ValidationResultType
    {
        Error,

        Warning,

        Information,

        Authorisation,

        /// <summary>
        /// The results the online documents screens tell apart: the company refused by the online
        /// service, an employer reference the service does not accept, and a note on the whole
        /// upload.
        /// </summary>
        CompanyError,

        UKPRInvalidEmployerReference,

        Common
    }
}
namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// Has no [DefaultValue], so Default() on these values throws NotImplementedException.
    /// </summary>
    [Serializable()]
    public enum AECorrespondenceSentBy
    {
        [Description("Provider")]
        Provider,
        [Description("User")]
        User
    }

    /// <summary>
    /// [DefaultValue] makes Default() return AutomaticEnrolmentJobHolderLetter (0) for any value of
    /// this enum.
    /// </summary>
    [Serializable()]
    [DefaultValue(AEInformationGiven.AutomaticEnrolmentJobHolderLetter)]
    public enum AEInformationGiven
    {
        [Description("Automatic Enrolment JobHolder Letter")]
        AutomaticEnrolmentJobHolderLetter = 0,
        [Description("Automatic Enrolment Eligible Postponement Letter")]
        AutomaticEnrolmentEligiblePostponementLetter,
        [Description("Automatic Enrolment General Notice")]
        AutomaticEnrolmentGeneralNotice,
        [Description("Automatic Enrolment Company Postponement Letter")]
        AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Re-enrolment Notice")]
        AutomaticEnrolmentReenrolmentNotice,
        // The members the domain enum of the same name adds, which the app services map by name.
        [Description("P45")]
        P45 = 5,
        /// <summary>
        /// The explicit 5, 6 and 7 continue the numbering after ReenrolmentNotice (4), and these
        /// three numbers are shared with no alias.
        /// </summary>
        [Description("Automatic Enrolment Joint Notice")]
        JointNotice = 6,
        [Description("Automatic Enrolment Worker Notice")]
        WorkerNotice = 7,
        /// <summary>
        /// From here each name is an alias of one of the first five values, with the same text, so
        /// GetValueFromDescription for "Automatic Enrolment Company Postponement Letter" returns 3
        /// whichever of the four fields with that text matches first.
        /// </summary>
        [Description("Automatic Enrolment JobHolder Letter")]
        JobholderInformation = AutomaticEnrolmentJobHolderLetter,
        [Description("Automatic Enrolment Eligible Postponement Letter")]
        EligibleJobholderPostponement = AutomaticEnrolmentEligiblePostponementLetter,
        [Description("Automatic Enrolment General Notice")]
        GeneralNotice = AutomaticEnrolmentGeneralNotice,
        [Description("Automatic Enrolment Company Postponement Letter")]
        CompanyPostponement = AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Company Postponement Letter")]
        WorkerPostponement = AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Company Postponement Letter")]
        Deferment = AutomaticEnrolmentCompanyPostponementLetter,
        [Description("Automatic Enrolment Re-enrolment Notice")]
        ReenrolmentDate = AutomaticEnrolmentReenrolmentNotice,
        // The spellings the AE screens (QuaviTia.ZALVADOR.Modules.AE.*) use.
        [Description("Automatic Enrolment Eligible Postponement Letter")]
        EligibleJobHolderPostponement = AutomaticEnrolmentEligiblePostponementLetter,
        [Description("Automatic Enrolment Re-enrolment Notice")]
        ReEnrolment = AutomaticEnrolmentReenrolmentNotice
    }

    /// <summary>
    /// Each description equals its member name, so Description and GetValueFromDescription
    /// round-trip on the plain names; Default() gives OptOutNotice (0).
    /// </summary>
    [Serializable()]
    [DefaultValue(AENoticeType.OptOutNotice)]
    public enum AENoticeType
    {
        [Description("OptOutNotice")]
        OptOutNotice,
        [Description("VoluntaryTermination")]
        VoluntaryTermination,
        [Description("WorkerJoiningNotice")]
        WorkerJoiningNotice,
        [Description("PensionNotice")]
        PensionNotice,
        [Description("InvalidOptOutNotice")]
        InvalidOptOutNotice
    }

    /// <summary>
    /// Default() and default(AEPostponementType) both give Worker (0).
    /// </summary>
    [Serializable()]
    [DefaultValue(AEPostponementType.Worker)]
    public enum AEPostponementType
    {
        [Description("Worker")]
        Worker = 0,
        [Description("EligibleJobholder")]
        EligibleJobholder,
        [Description("DBHybridTransitionalPeriod")]
        DBHybridTransitionalPeriod
    }

    [Serializable()]
    public enum AEProvider
    {
        /// <summary>
        /// Has no [DefaultValue], so Default() throws for it; a zero-initialised field reads as
        /// Other.
        /// </summary>
        [Description("Other")]
        Other,
        [Description("NEST")]
        Nest,
        [Description("Peoples Pension")]
        Peoples,
        /// <summary>
        /// At -1, None sits outside the run from 0; Unknown shares -1, so the lookup for "None"
        /// returns -1 whichever of the two fields matches.
        /// </summary>
        [Description("None")]
        None = -1,
        [Description("None")]
        Unknown = None
    }

    /// <summary>
    /// Stored as short and has no descriptions, so Description returns the member name and
    /// GetValueFromDescription matches by name.
    /// </summary>
    [Serializable()]
    [DefaultValue(AbsenceCategory.SSP)]
    public enum AbsenceCategory : short
    {
        SSP = 0,
        Holiday = 1,
        Other = 2
    }

    /// <summary>
    /// Stored as short; FullDay (0) is both the [DefaultValue] and default(AbsenceHalfDayType).
    /// </summary>
    [Serializable()]
    [DefaultValue(AbsenceHalfDayType.FullDay)]
    public enum AbsenceHalfDayType : short
    {
        FullDay = 0,
        AM = 1,
        PM = 2,
    }

    /// <summary>
    /// Descriptions are one-character codes, so Description yields a code (Sickness gives "A") and
    /// GetValueFromDescription maps a code back to its member. Codes are case-sensitive and unique
    /// within this enum, and Historical's code is a single space.
    /// </summary>
    [Serializable()]
    public enum AbsenceReason
    {
        [Description("None")]
        None,
        [Description("A")]
        Sickness,
        [Description("W")]
        Withhold,
        [Description("H")]
        Taken,
        [Description("B")]
        Booked,
        [Description("Z")]
        Authorised,
        [Description("U")]
        Unauthorised,
        [Description("D")]
        Medical,
        [Description("E")]
        Educational,
        [Description("C")]
        Compassionate,
        [Description("M")]
        Maternity,
        [Description("F")]
        Paternity,
        [Description("K")]
        Adoption,
        [Description("J")]
        JuryService,
        [Description("S")]
        Suspension,
        [Description("T")]
        Punctuality,
        [Description("X")]
        Waiting,
        [Description("P")]
        Paid,
        [Description("=")]
        NonQualifying,
        [Description("x")]
        WaitingPending,
        [Description("p")]
        PaidPending,
        [Description("-")]
        NonQualifyingPending,
        [Description("1")]
        Custom1,
        [Description("2")]
        Custom2,
        [Description("3")]
        Custom3,
        [Description("4")]
        Custom4,
        [Description("5")]
        Custom5,
        [Description("6")]
        Custom6,
        [Description("7")]
        Custom7,
        [Description("8")]
        Custom8,
        [Description("9")]
        Custom9,
        [Description("N")]
        NationalHoliday,
        [Description("I")]
        KitDay,
        [Description("L")]
        SxPLeaveWorked,
        [Description(" ")]
        Historical
    }

    /// <summary>
    /// Same members in the same order as AbsenceReason, so the numbers match (Custom1 is 22 and
    /// Historical is 34 in both), with display text in place of the codes.
    /// </summary>
    [Serializable()]
    [DefaultValue(AbsenceType.None)]
    public enum AbsenceType : int
    {
        [Description("None")]
        None,
        [Description("Sickness")]
        Sickness,
        [Description("Withhold")]
        Withhold,
        [Description("Taken")]
        Taken,
        [Description("Booked")]
        Booked,
        [Description("Authorised")]
        Authorised,
        [Description("Unauthorised")]
        Unauthorised,
        [Description("Medical")]
        Medical,
        [Description("Educational")]
        Educational,
        [Description("Compassionate")]
        Compassionate,
        [Description("Maternity")]
        Maternity,
        [Description("Paternity")]
        Paternity,
        [Description("Adoption")]
        Adoption,
        [Description("Jury")]
        JuryService,
        [Description("Suspension")]
        Suspension,
        [Description("Punctuality")]
        Punctuality,
        [Description("Waiting (P)")]
        Waiting,
        [Description("Paid (P)")]
        Paid,
        [Description("NQD (P)")]
        NonQualifying,
        [Description("Waiting (T)")]
        WaitingPending,
        [Description("Paid (T)")]
        PaidPending,
        [Description("NQD (T)")]
        NonQualifyingPending,
        [Description("Custom 1")]
        Custom1,
        [Description("Custom 2")]
        Custom2,
        [Description("Custom 3")]
        Custom3,
        [Description("Custom 4")]
        Custom4,
        [Description("Custom 5")]
        Custom5,
        [Description("Custom 6")]
        Custom6,
        [Description("Custom 7")]
        Custom7,
        [Description("Custom 8")]
        Custom8,
        [Description("Custom 9")]
        Custom9,
        [Description("National Holiday")]
        NationalHoliday,
        [Description("KIT Day")]
        KitDay,
        [Description("SxP Leave Worked")]
        SxPLeaveWorked,
        /// <summary>
        /// Description of Historical (34) returns "Sickness", the same text as Sickness (1), so
        /// that text alone does not lead back to Historical.
        /// </summary>
        [Description("Sickness")]
        Historical
    }
}
