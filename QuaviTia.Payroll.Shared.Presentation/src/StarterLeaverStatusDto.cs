/*
 * Carries a status record: a StatusType and a States value with an optional RejectNote, keyed by
 * Id and StarterLeaverId.
 */
using AutoMapper;

using QuaviTia.Payroll.Common;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    /// <summary>
    /// Maps both ways to the domain StarterLeaverStatus type.
    /// </summary>
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.StarterLeaverStatus), ReverseMap = true)]
    public class StarterLeaverStatusDto
    {
        /// <summary>
        /// All members are virtual, so a derived type or proxy can override them.
        /// </summary>
        public virtual Guid Id { get; set; }
        public virtual Guid StarterLeaverId { get; set; }
        public virtual StatusTypes StatusType { get; set; }
        public virtual States Status { get; set; }
        public virtual string RejectNote { get; set; }
    }
}
