/*
 * Email address data object mapped both ways with both the domain EmailAddress and the web-service
 * EssEmailAddressDto, so AutoMapper can carry an address to or from either type. The address text
 * itself is held in Value.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(EmailAddress), ReverseMap = true)]
    [AutoMap(typeof(EssEmailAddressDto), ReverseMap = true)]
    public class EmailAddressDto
    {
        [DisplayName("Email Address Id")]
        public Guid Id { get; set; }

        [DisplayName("Email Name")]
        public string Name { get; set; }

        [DisplayName("Email Address")]
        public string Value { get; set; }
    }
}
