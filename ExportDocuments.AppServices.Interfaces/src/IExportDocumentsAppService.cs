using System;
using System.ComponentModel;
using ExportDocuments.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;

namespace ExportDocuments.AppServices.Interfaces
{
    /// <summary>
    /// Operations for ExportDocuments App Service
    /// </summary>
    [Description("ExportDocumentsAppService")]
    public interface IExportDocumentsAppService :
        ///<inheritdoc/>
        IAppService,
        ///<inheritdoc/>
        IServiceEvents,
        ///<inheritdoc/>
        IPessimisticLock,
        ///<inheritdoc/>
        IDTOValidation,
        ///<inheritdoc/>
        IProfiling,
        ///<inheritdoc/>
        IConfiguration,
        ///<inheritdoc/>
        IDisposable
    {
        /// <summary>
        /// Registers an app user with Online Reports as an admin user
        /// </summary>
        /// <param name="dto">The logged in user details</param>
        /// <returns></returns>
        IResult RegisterAdmin(AdminDTO dto);

        /// <summary>
        /// Web cake historical sub operations
        /// </summary>
        IHistoricalOperations HistoricalOperations { get; }

        /// <summary>
        /// Cake login and logout operations
        /// </summary>
        IStatusOperations ServiceStatus { get; }

        /// <summary>
        /// Operations for Employee conversion
        /// </summary>
        IEmployeeOperations EmployeeOperations { get; }

        /// <summary>
        /// Provides access to a set of services (methods) that are dedicated to Employee operations of 
        /// <see cref="IManageEmployeeOperations.GetOnlineReportsEmployees(int[], bool)"/>
        /// </summary>
        IManageEmployeeOperations ManageEmployeeOperations { get; }

        /// <summary>
        /// Gets the company operations.
        /// </summary>
        /// <value>
        /// The company operations.
        /// </value>
        ICompanyOperations CompanyOperations { get; }

        /// <summary>
        /// Gets the access rights operations.
        /// </summary>
        /// <value>
        /// The access rights operations.
        /// </value>
        IAccessRightsOperations AccessRightsOperations { get; }

        /// <summary>
        /// Gets the payslips service operations.
        /// </summary>
        /// <value>
        /// The payslips service operations.
        /// </value>
        IPayslipsServiceOperations PayslipsServiceOperations { get; }

        /// <summary>
        /// Gets the Online Documents operations.
        /// </summary>
        /// <value>
        /// The documents operations.
        /// </value>
        IOnlineDocumentsOperations OnlineDocumentsOperations { get; }

        /// <summary>
        /// Gets the cake service operations.
        /// </summary>
        /// <value>
        /// The cake service operations.
        /// </value>
        ICakeServiceOperations CakeServiceOperations { get; }

        /// <summary>
        /// Gets the sql cache operations
        /// </summary>
        /// <value>
        /// The cache operations.
        /// </value>
        ICacheOperations CacheOperations { get; }

        /// <summary>
        /// Account number passed to the online service; no validation happens on this property, and
        /// ValidationError.InvalidAccountNo is the error reported when it is rejected.
        /// </summary>
        string AccountNumber { get; set; }

        /// <summary>
        /// Serial number sent with the account number; ValidationError.InvalidSerialNo covers a
        /// rejected value. Both are settable, so callers must set them before making calls that
        /// need them.
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
		/// Gets the Payroll Starters and Leavers operations.
		/// </summary>
		/// <value>
		/// The Starter operations.
		/// </value>
		IStarterOperations StarterOperations { get; }
    }
}
