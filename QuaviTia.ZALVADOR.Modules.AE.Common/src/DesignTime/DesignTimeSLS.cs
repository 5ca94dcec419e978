/*
 * Provides fixed licensing-service objects: a response and a software record whose getters return
 * constant or computed values and whose setters discard what they are given. The response is
 * shared through the static Instance. It reports a null error list, an available internet
 * connection and the default state. Every read of a list property on the software record builds a
 * new empty list, so anything added to it is lost. The dates are recomputed from the current time
 * on each read: ValidFrom is one day before now, and ValidTo and EntitlementExpiry are one day
 * after.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using QuaviTia.SSDP.SLS.Core;

#endregion

namespace AECommon.DesignTime
{
    /// <summary>
    /// A non-functional implementation of the <see cref="ISLSResponse"/>.
    /// </summary>
    public class DesignTimeSLSResponse : ISLSResponse
    {
        #region Public Fields

        /// <summary>
        /// An instance of <see cref="DesignTimeSLSResponse"/>.
        /// </summary>
        public static readonly DesignTimeSLSResponse Instance;

        #endregion

        #region Constructors

        /// <summary>
        /// The static constructor runs before the type is first used, so Instance is already set
        /// when any code reads it.
        /// </summary>
        static DesignTimeSLSResponse()
        {
            Instance = new DesignTimeSLSResponse();
        }

        #endregion

        #region Public Properties

        /// <inheritdoc />
        public List<Error> Errors { get { return null; } set { } }

        /// <inheritdoc />
        public bool IsInternetConnectionAvailable { get { return true; } set { } }

        /// <inheritdoc />
        public SLSResponseState State { get { return default(SLSResponseState); } set { } }

        #endregion
    }

    /// <summary>
    /// A non-functional implementation of an <see cref="ISLSSoftware"/>.
    /// </summary>
    public class DesignTimeSLS : ISLSSoftware
    {
        #region Public Properties

        /// <inheritdoc />
        public string CustomerIdentifier { get { return "00000000"; } set { } }

        /// <inheritdoc />
        public DateTime EntitlementExpiry { get { return DateTime.Now.AddDays(1); } set { } }

        /// <inheritdoc />
        public int InstallationCount { get { return 1; } set { } }

        /// <inheritdoc />
        public List<ISLSModule> Modules { get { return new List<ISLSModule>(); } set { } }

        /// <inheritdoc />
        public List<ISLSSoftware> NestedSoftware { get { return new List<ISLSSoftware>(); } set { } }

        /// <inheritdoc />
        public List<ISLSProperty> Properties { get { return new List<ISLSProperty>(); } set { } }

        /// <inheritdoc />
        public List<ISLSSoftwareConstraint> SoftwareConstraints { get { return new List<ISLSSoftwareConstraint>(); } set { } }

        /// <inheritdoc />
        public string SoftwareID { get { return "QuaviTia.SBD.50.Accounts.Pro"; } set { } }

        /// <inheritdoc />
        public string SoftwareSerialNumber { get { return string.Empty; } set { } }

        /// <inheritdoc />
        public string SoftwareVersion { get { return "2013.00"; } set { } }

        /// <inheritdoc />
        public DateTime ValidFrom { get { return DateTime.Now.AddDays(-1); } set { } }

        /// <inheritdoc />
        public DateTime ValidTo { get { return DateTime.Now.AddDays(1); } set { } }

        #endregion
    }
}
