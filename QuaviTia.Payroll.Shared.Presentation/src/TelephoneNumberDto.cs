/*
 * DTO for one named telephone number, mapped both ways to TelephoneNumber; the number is a string
 * in Value, so leading zeros and formatting survive.
 */
using AutoMapper;

using System;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Domain.Core.Model.TelephoneNumber), ReverseMap = true)]
    public class TelephoneNumberDto
    {
        [System.ComponentModel.DisplayName("Telephone Name")]
        public String Name { get; set; }
        [System.ComponentModel.DisplayName("Telephone Number")]
        public String Value { get; set; }
        [System.ComponentModel.DisplayName("Id")]
        public Guid Id { get; set; }
    }
}
