using System.Runtime.InteropServices;

// The e-submissions component's data-provider interfaces, which the payroll implements: the
// component asks the payroll's IOutgoingFormData for a provider by interface name and reads the
// application, credentials, employer and option values of a submission from it. Declared in the
// global namespace, as the component's other COM-visible types are (FormCategory1, FormState1).

/// <summary>
/// Hands the component the provider that implements the named interface ("IEmployerDataProvider1",
/// ...); Provides tells whether one does.
/// </summary>
[ComVisible(true)]
public interface IOutgoingFormData
{
    IOutgoingFormDataProvider GetProvider(ref string identifier);

    bool Provides(ref string identifier);
}

/// <summary>
/// A provider handed out by IOutgoingFormData; the component casts it to the interface it asked for.
/// </summary>
[ComVisible(true)]
public interface IOutgoingFormDataProvider
{
}

[ComVisible(true)]
public interface IApplicationDataProvider1 : IOutgoingFormDataProvider
{
    string ActivationKey { get; }
    string AppPath { get; }
    string DataPath { get; }
    string HelpFilePath { get; }

    /// <summary>
    /// The product's name, sent with every submission.
    /// </summary>
    string Name { get; }

    string SerialNo { get; }

    /// <summary>
    /// Major and minor version, sent with every submission.
    /// </summary>
    string Version { get; }
}

[ComVisible(true)]
public interface IApplicationDataProvider2 : IOutgoingFormDataProvider
{
    int LicencedCompanyCount { get; }
}

[ComVisible(true)]
public interface IApplicationDataProvider3 : IOutgoingFormDataProvider
{
    ProductFamilyType ProductFamily { get; }
}

[ComVisible(true)]
public interface IApplicationDataProvider4 : IOutgoingFormDataProvider
{
    string ActivationKey2 { get; }
    string SerialNo2 { get; }
}

[ComVisible(true)]
public interface IApplicationDataProvider5 : IOutgoingFormDataProvider
{
    /// <summary>
    /// The folder that the component keeps the documents it sends and its submission log in.
    /// </summary>
    string SubmissionFilesPath { get; }
}

[ComVisible(true)]
public interface IApplicationDataProvider6 : IOutgoingFormDataProvider
{
    string AccountNo { get; }

    /// <summary>
    /// Major, minor and build version.
    /// </summary>
    string Version2 { get; }
}

[ComVisible(true)]
public enum ProductFamilyType
{
    PayrollSageHR
}

[ComVisible(true)]
public interface IAddress1
{
    string Line1 { get; }
    string Line2 { get; }
    string Line3 { get; }
    string Line4 { get; }
    string Line5 { get; }
    string Country { get; }
    string Postcode { get; }
}

/// <summary>
/// Who sends a submission; the numbers are those the gateway's sender roles go by.
/// </summary>
[ComVisible(true)]
public enum SubmissionSenderType1
{
    Agent = 2,
    Employer = 6
}

/// <summary>
/// The gateway sign-in of the submitter and the contact the tax authority writes to.
/// </summary>
[ComVisible(true)]
public interface ISubmissionCredentialsDataProvider1 : IOutgoingFormDataProvider
{
    string Username { get; }
    string Password { get; }
    string ContactTitle { get; }
    string ContactForenames { get; }
    string ContactSurname { get; }
    string ContactTelephone { get; }
    string ContactEmail { get; }
    string ContactFax { get; }
    bool IsAgentSubmission { get; }
    string AgentName { get; }
    IAddress1 AgentAddress { get; }
}

[ComVisible(true)]
public interface ISubmissionCredentialsDataProvider2 : IOutgoingFormDataProvider
{
    SubmissionSenderType1 SenderType { get; }
}

[ComVisible(true)]
public interface ISubmissionCredentialsDataProvider3 : IOutgoingFormDataProvider
{
    string AgentContactForenames { get; }
    string AgentContactSurname { get; }
}

[ComVisible(true)]
public interface ISubmissionOptionsDataProvider1 : IOutgoingFormDataProvider
{
    bool SupressMessages { get; }
    bool ClearP46CarFlag { get; }

    /// <summary>
    /// Looks for new notices in the tax authority's mailbox after a submission.
    /// </summary>
    bool AutoRetrieveNotif { get; }

    bool CheckVersion { get; }

    /// <summary>
    /// Keeps a record of every submission in the log file that ComponentLoggingPath names.
    /// </summary>
    bool UseComponentLogging { get; }

    string ComponentLoggingPath { get; }
}

[ComVisible(true)]
public interface ISubmissionOptionsDataProvider2 : IOutgoingFormDataProvider
{
    bool AutoDetectLateFPS { get; }
}

[ComVisible(true)]
public interface ISubmissionOptionsDataProvider3 : IOutgoingFormDataProvider
{
    /// <summary>
    /// A submission whose answer does not come back in time is kept as disconnected, to be
    /// asked for again later, instead of failing.
    /// </summary>
    bool SupportsDisconnection { get; }

    /// <summary>
    /// What the user is told to do about a disconnected submission.
    /// </summary>
    string DisconnectionText { get; }
}

/// <summary>
/// The employer's name, address and PAYE reference (tax office number and reference).
/// </summary>
[ComVisible(true)]
public interface IEmployerDataProvider1 : IOutgoingFormDataProvider
{
    string EmployerName { get; }
    IAddress1 EmployerAddress { get; }
    string TaxDistrict { get; }
    string TaxReference { get; }
}

/// <summary>
/// Further employer details that the payroll does not provide.
/// </summary>
[ComVisible(true)]
public interface IEmployerDataProvider2 : IOutgoingFormDataProvider
{
}

[ComVisible(true)]
public interface IEmployerDataProvider3 : IOutgoingFormDataProvider
{
    string AccountsOfficeReference { get; }
}

[ComVisible(true)]
public interface IEmployerDataProvider4 : IOutgoingFormDataProvider
{
    /// <summary>
    /// The employer's contracted-out number, sent when there is one.
    /// </summary>
    string ECON { get; }
}
