using System.Collections.Generic;
using System.ServiceModel;

namespace QuaviTia.DALRONO.People.Payroll.Interprocess
{
    /// <summary>
    /// This is the contract of the service methods that can be called
    /// between processes
    /// </summary>
    [ServiceContract]
    interface IPayrollInterproc
    {
        /// <summary>
        /// Every operation here must also be declared on BasePayrollServer and PayrollClient, or
        /// both fail to compile.
        /// </summary>
        [OperationContract]
        bool RestoreFile(nint hParent, string fileToRestore);

        [OperationContract]
        bool BackupFile(nint hParent, string backupLocation);

        [OperationContract]
        bool SwitchCompany(nint hParent, string companyDataPath, string username, string password);

        /// <summary>
        /// Dictionary keys and lists are serialized by value, so changes the host makes to the
        /// argument never reach the caller.
        /// </summary>
        [OperationContract]
        Dictionary<int, List<double>> CalculateErNicForJrs(Dictionary<int, List<double>> employees, System.DateTime processDate);
    }
}
