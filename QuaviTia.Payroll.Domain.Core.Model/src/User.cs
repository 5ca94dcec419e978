/*
 * Holds a user's login details, security question and answer, clearance level, access and
 * suppression flags, and a Uuid string, keyed by Id.
 */
using System;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <inheritdoc cref="IEntity" />
    public class User : IEntity
    {
        // Any changes to properties also need to be made in 'UserMap.cs'
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }
        /// <summary>
        /// Reference is a short, so it holds values only from -32768 to 32767.
        /// </summary>
        public virtual short Reference { get; set; }
        public virtual string Name { get; set; }
        public virtual string Password { get; set; }
        public virtual int? SecurityClearance { get; set; }
        public virtual bool SuppressEmployeeMessages { get; set; }
        public virtual bool SuppressProcessMessages { get; set; }
        public virtual bool SuppressOtherMessages { get; set; }
        public virtual bool AccessWeekly { get; set; }
        public virtual bool AccessFort { get; set; }
        public virtual bool AccessFour { get; set; }
        public virtual bool AccessMonthly { get; set; }
        public virtual bool AccessLower { get; set; }
        /// <summary>
        /// Unlike the other Suppress flags, SuppressAutoEnrolMessages is a nullable int, so it can
        /// be null or any integer rather than true or false.
        /// </summary>
        public virtual int? SuppressAutoEnrolMessages { get; set; }
        public virtual string SecurityQuestion { get; set; }
        public virtual string SecurityAnswer { get; set; }
        public virtual bool BureauManagerCreated { get; set; }
        public virtual bool AccessAnnually { get; set; }
        /// <summary>
        /// Uuid is neither virtual nor given a JsonPropertyName, unlike Id.
        /// </summary>
        public string Uuid { get; set; }
    }
}
