using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    /// <summary>
    /// One e-mail address of a person: Name labels it, Value holds the address.
    /// </summary>
    public class EssEmailAddressDto
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
    }
}
