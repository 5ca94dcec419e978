/*
 * Attachment data object mapped both ways with the domain Attachment by AutoMapper, holding a
 * description and a total stored as a double.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Attachment), ReverseMap = true)]
    public class AttachmentDto
    {
        public Guid Id { get; set; }

        [DisplayName("Description")]
        public string Description { get; set; }

        [DisplayName("Total")]
        public double Total { get; set; }
    }
}
