/*
 * Holds the export-documents settings with defaults, implementing both options interfaces so that
 * one object answers either. It covers wait and timeout limits, page sizes, the environment name,
 * service and portal addresses, and the identity client's id, audience and scope. Every value is a
 * plain settable member, so a caller can override any default after construction. ServiceUrl reads
 * its default from RuntimeSettings.Instance once, when each instance is built, so a later change
 * to RuntimeSettings does not reach an existing instance.
 */
namespace QuaviTia.Payroll.ExportDocuments.Presentation.Options
{
    using Common.Interfaces;
    using ExportDocuments.Infrastructure.Interfaces;
    using QuaviTia.Services.CloudID;

    public class ExportDocumentsOptions : IExportDocumentsOptions, ISageOptions
    {
        /// <summary>
        /// Defaults to false.
        /// </summary>
        public bool                 LogJsonPayloads { get; set; }

        public string               Environment { get; set; } = "PROD";

        /// <summary>
        /// 60 * 60 * 1000 evaluates to 3,600,000, which is one hour if the consumer reads it in
        /// milliseconds.
        /// </summary>
        public int                  MaxWaitTime { get; set; } = 60 * 60 * 1000;

        public int                  MaxHistoricReferences { get; set; } = 5000;

        public int                  ConfigTimeout { get; set; } = 1000;

        /// <summary>
        /// Upload pages default to 500 items, twice the 250 used for downloads below, so the two
        /// directions can be tuned independently.
        /// </summary>
        public int                  UploadPageSize { get; set; } = 500;

        public int                  DownloadPageSize { get; set; } = 250;

        /// <summary>
        /// The ESS API, as the online services' settings name it (the CloudID section of the
        /// payroll's settings file in DEV, the live address otherwise).
        /// </summary>
        public string               ServiceUrl { get; set; } = RuntimeSettings.Instance.ServiceUrl;

        /// <summary>
        /// A public field rather than a property, defaulting to false.
        /// </summary>
        public bool                 PreProdSolviVan = false;

        /// <summary>
        /// Defaults to the same employer address as EmployerPortalUrl below, so both point at one
        /// page until either is overridden.
        /// </summary>
        public string               ManagementConsoleUrl { get; set; } = @"https://www.docs-host.example/employer";

        public string               EmployerPortalUrl { get; set; } = @"https://www.docs-host.example/employer";
        
        /// <summary>
        /// Contains a {0} placeholder, so callers must fill it in (with string.Format, for example)
        /// before use; the unformatted default is not a complete address.
        /// </summary>
        public string               HrPortalUrl { get; set; } = @"https://{0}.cake.hr/signin";

        public string               CloudIdClientId { get; set; } = "YOUR_CLOUD_ID_CLIENT_ID";

        /// <summary>
        /// The audience requested from the identity service, defaulting to ess/employer.
        /// </summary>
        public string               CloudIdAudience { get; set; } = "ess/employer";

        /// <summary>
        /// Builds one space-separated scope string, the form OAuth 2.0 scope parameters use. Each
        /// appended piece starts with a space, so the result reads "openid token access_token
        /// offline_access email employer.company:read ..."; keep that leading space when adding an
        /// entry. The $ prefixes hold no placeholders, so the whole value is a constant. Most
        /// employer resources appear as a :read and :write pair. The exceptions are company_service
        /// and employee_service, which are write-only; tax_year, which is read-only; and
        /// email:resend_welcome, which is a single action.
        /// </summary>
        public string               CloudIdScope { get; set; } = $"openid token" +
                                                            $" access_token" +
                                                            $" offline_access" +
                                                            $" email" +
                                                            $" employer.company:read" +
                                                            $" employer.company:write" +
                                                            $" employer.company_service:write" +
                                                            $" employer.employee:read" +
                                                            $" employer.employee:write" +
                                                            $" employer.employee_service:write" +
                                                            $" employer.person:read" +
                                                            $" employer.person:write" +
                                                            $" employer.tax_year:read" +
                                                            $" employer.restriction:read" +
                                                            $" employer.restriction:write" +
                                                            $" employer.message:read" +
                                                            $" employer.message:write" +
                                                            $" employer.group:read" +
                                                            $" employer.group:write" +
                                                            $" employer.person_group:read" +
                                                            $" employer.person_group:write" +
                                                            $" employer.email:resend_welcome" +
                                                            $" employer.payslip:read" +
                                                            $" employer.payslip:write" +
                                                            $" employer.payslip_settings:read" +
                                                            $" employer.payslip_settings:write" +
                                                            $" employer.pay_type:read" +
                                                            $" employer.pay_type:write" +
                                                            $" employer.employment_pay_type:read" +
                                                            $" employer.employment_pay_type:write" +
                                                            $" employer.document:read" +
                                                            $" employer.document:write" +
                                                            $" employer.document_settings:read" +
                                                            $" employer.document_settings:write" +
                                                            $" employer.p60:read" +
                                                            $" employer.p60:write" +
                                                            $" employer.timesheet:read" +
                                                            $" employer.timesheet:write" +
                                                            $" employer.timesheet_settings:read" +
                                                            $" employer.timesheet_settings:write" +
                                                            $" employer.migrationStatus:read" +
                                                            $" employer.migrationStatus:write" +
                                                            $" employer.starter:read" +
                                                            $" employer.starter:write" +
                                                            $" employer.leaver:read" +
                                                            $" employer.leaver:write";
    }
}
