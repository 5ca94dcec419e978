namespace QuaviTia.Payroll.Employees.HR.Infrastructure.WebServices.DocumentsService
{
    using System = global::System;

    [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum AwaitingServices
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Payslips")]
        Payslips = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Timesheets")]
        Timesheets = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Documents")]
        Documents = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Hr")]
        Hr = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ContPglDed
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Yes")]
        Yes = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"No")]
        No = 1,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ContSlDed
    {
        [System.Runtime.Serialization.EnumMember(Value = @"No")]
        No = -1,
        [System.Runtime.Serialization.EnumMember(Value = @"YesPlanType1")]
        YesPlanType1 = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"YesPlanType2")]
        YesPlanType2 = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"YesPlanType4")]
        YesPlanType4 = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"YesPlanType5")]
        YesPlanType5 = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum ContractedHoursHoursPeriod
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Week")]
        Week = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Fortnight")]
        Fortnight = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"FourWeeks")]
        FourWeeks = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Month")]
        Month = 3,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum Director
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Director")]
        Director = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"NonDirector")]
        NonDirector = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"DirectorTableMethod")]
        DirectorTableMethod = 2,
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum FormProvided
    {
        [System.Runtime.Serialization.EnumMember(Value = @"P45")]
        P45 = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"StarterChecklist")]
        StarterChecklist = 1,
    }

    /// <summary>Documents Service</summary>
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "14.4.0.0 (NJsonSchema v11.3.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial interface IDocumentsServiceClient : IAtlasClient
    {

        /// <returns>The employee absences records were listed successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous4>>> V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId);

        /// <returns>The employee absences records were listed successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous4>>> V1_GB_EmployeeAbsences_GetListEmployeeAbsencesAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update an existing employee absence.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The employee absence record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(string x_Idempotency_Key, V1UpdateEmployeeAbsenceRequestModel body, System.Guid tenantId, System.Guid employeeAbsenceId);

        /// <summary>
        /// Update an existing employee absence.
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The employee absence record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_EmployeeAbsences_UpdateEmployeeAbsenceAsync(string x_Idempotency_Key, V1UpdateEmployeeAbsenceRequestModel body, System.Guid tenantId, System.Guid employeeAbsenceId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Create a new payslip
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was created successfully</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1_GB_Payslips_CreatePayslipAsync(string x_Idempotency_Key, RequestModel body, System.Guid tenantId, System.Guid employeeId);

        /// <summary>
        /// Create a new payslip
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was created successfully</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response>> V1_GB_Payslips_CreatePayslipAsync(string x_Idempotency_Key, RequestModel body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update an existing payslip
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_Payslips_UpdatePayslipAsync(string x_Idempotency_Key, Anonymous body, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId);

        /// <summary>
        /// Update an existing payslip
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_Payslips_UpdatePayslipAsync(string x_Idempotency_Key, Anonymous body, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, System.Threading.CancellationToken cancellationToken);

        /// <returns>The payslip record was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_Payslips_DeletePayslipAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId);

        /// <returns>The payslip record was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_Payslips_DeletePayslipAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// List employees in the starters area that meet the conditions set by the user filters
        /// </summary>
        /// <returns>Starters have been retrieved successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1_GB_Starters_GetListStartersAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId);

        /// <summary>
        /// List employees in the starters area that meet the conditions set by the user filters
        /// </summary>
        /// <returns>Starters have been retrieved successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<System.Collections.Generic.ICollection<Anonymous5>>> V1_GB_Starters_GetListStartersAsync(string filter, string orderby, int? page, int? page_items, System.Guid tenantId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Upload a payslip file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response2>> V1_GB_Payslips_UploadPayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId);

        /// <summary>
        /// Upload a payslip file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response2>> V1_GB_Payslips_UploadPayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update a payslip file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response3>> V1_GB_Payslips_UpdatePayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId);

        /// <summary>
        /// Update a payslip file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Payslip record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response3>> V1_GB_Payslips_UpdatePayslipFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid payslipId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Create a new Tax Document
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was created successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response4>> V1_GB_TaxDocs_CreateTaxDocAsync(string x_Idempotency_Key, Anonymous2 body, System.Guid tenantId, System.Guid employeeId);

        /// <summary>
        /// Create a new Tax Document
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was created successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response4>> V1_GB_TaxDocs_CreateTaxDocAsync(string x_Idempotency_Key, Anonymous2 body, System.Guid tenantId, System.Guid employeeId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update an existing Tax Document
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_TaxDocs_UpdateTaxDocAsync(string x_Idempotency_Key, Anonymous3 body, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId);

        /// <summary>
        /// Update an existing Tax Document
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_TaxDocs_UpdateTaxDocAsync(string x_Idempotency_Key, Anonymous3 body, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, System.Threading.CancellationToken cancellationToken);

        /// <returns>The Tax Document was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_TaxDocs_DeleteTaxDocAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId);

        /// <returns>The Tax Document was deleted successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse> V1_GB_TaxDocs_DeleteTaxDocAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Upload the tax document file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response5>> V1_GB_TaxDocs_UploadTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId);

        /// <summary>
        /// Upload the tax document file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document record was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response5>> V1_GB_TaxDocs_UploadTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, System.Threading.CancellationToken cancellationToken);

        /// <summary>
        /// Update a tax document file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V1_GB_TaxDocs_UpdateTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId);

        /// <summary>
        /// Update a tax document file
        /// </summary>
        /// <param name="x_Idempotency_Key">Verify uniqueness of the request</param>
        /// <returns>The Tax Document was updated successfully.</returns>
        /// <exception cref="ClientException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<ClientResponse<Response6>> V1_GB_TaxDocs_UpdateTaxDocFileAsync(string x_Idempotency_Key, System.Guid tenantId, System.Guid employeeId, System.Guid taxDocId, System.Threading.CancellationToken cancellationToken);
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public enum MaritalStatus
    {
        [System.Runtime.Serialization.EnumMember(Value = @"Single")]
        Single = 0,
        [System.Runtime.Serialization.EnumMember(Value = @"Married")]
        Married = 1,
        [System.Runtime.Serialization.EnumMember(Value = @"Divorced")]
        Divorced = 2,
        [System.Runtime.Serialization.EnumMember(Value = @"Widowed")]
        Widowed = 3,
        [System.Runtime.Serialization.EnumMember(Value = @"CivilPartnership")]
        CivilPartnership = 4,
        [System.Runtime.Serialization.EnumMember(Value = @"Other")]
        Other = 5,
    }

}
