using System;

namespace QuaviTia.Payroll.Common.Interfaces
{
    /// <summary>
    /// Interface for <see cref="IApiParameters"/>.
    /// </summary>
    public interface IApiParameters : IEquatable<IApiParameters>
    {
        /// <summary>
        /// Account number.
        /// </summary>
        string AccountNumber { get; }

        /// <summary>
        /// Company Id.
        /// </summary>
        string CompanyId { get; }

        /// <summary>
        /// Path to the Payroll MDB file.
        /// </summary>
        string PayrollMdbPath { get; }

        /// <summary>
        /// Payroll System username.
        /// </summary>
        string PayrollUsername { get; }

        /// <summary>
        /// Payroll System users password
        /// </summary>
        string PayrollUserPassword { get; }

        /// <summary>
        /// Path to the Payroll MDW file.
        /// </summary>
        string SecureMdwPath { get; }

        /// <summary>
        /// Payroll System serial number.
        /// </summary>
        string SerialNumber { get; }

        /// <summary>
        /// Returns a deep copy of this instance.
        /// </summary>
        IApiParameters Copy();
    }
}
