/*
 * Bank data object mapped both ways with the domain Bank by AutoMapper. Its Address and
 * TelephoneNumbers are themselves data objects, so a bank's contact details travel with it.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Bank), ReverseMap = true)]
    public class BankDto
    {
        public Guid Id { get; set; }

        [DisplayName("Bank Name")]
        public string Name { get; set; }
        public AddressDto Address { get; set; }
        public ICollection<TelephoneNumberDto> TelephoneNumbers { get; set; }
        [DisplayName("Bank Identifier Code")]
        public string BankIdentifierCode { get; set; }
    }
}
