/*
 * Pairs a rejected PersonDto with a rejection note, mapped both ways to the domain RejectPerson.
 */
namespace QuaviTia.Payroll.Shared.Presentation
{
    using System;
    using System.ComponentModel;
    using AutoMapper;
    using QuaviTia.Payroll.Domain.Core.Model;

    [AutoMap(typeof(RejectPerson), ReverseMap = true)]
    public class RejectPersonDto
    {
        public Guid Id { get; set; }

        [DisplayName("Rejected Person")]
        public PersonDto Person { get; set; }

        /// <summary>
        /// Virtual, so a subclass may override how the note is stored.
        /// </summary>
        [DisplayName("Rejection Note")]
        public virtual string Note { get; set; }
    }
}
