/*
 * Identifies one data check search by its Guid and reports its state. It is passed back to the
 * check, cancel and finish calls.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;

namespace GDPR.AppServices.Interfaces.DTOs
{
    public class DataCheckTaskDTO : IDTO
    {
        public IClientIdentifier UID { get; set; }
        public IClientIdentifier Parent { get; set; }
        public ICollection<IPropertyValidator> Validators { get; set; }
        public Guid TaskIdentifier { get; set; }
        /// <summary>
        /// An unset value reads as Complete, which is the enum's zero value.
        /// </summary>
        public DataCheckTaskState State { get; set; }
    }
}
