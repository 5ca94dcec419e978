/*
 * Bank entity combining a validated name and identifier code with a nested Address and a
 * collection of TelephoneNumber entries. The attributes here check only this object's own strings,
 * not the nested Address or the telephone numbers.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Bank : IEntity
    {

        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        /// <summary>
        /// 0 to 30 characters of ASCII letters, digits, space and listed punctuation; accented
        /// letters are rejected, unlike in Address lines.
        /// </summary>
        [JsonPropertyName("name")]
        [RegularExpression("^[A-Za-z0-9 \\.,\\-\\(\\)/=!\"%&\\*;<>'\\+:\\?]{0,30}$", ErrorMessage = "The field Bank Name contains invalid characters.")]
        public virtual string Name { get; set; }

        [JsonPropertyName("address")]
        public virtual Address Address { get; set; }

        [JsonPropertyName("telephoneNumbers")]
        public virtual ICollection<TelephoneNumber> TelephoneNumbers { get; set; }

        /// <summary>
        /// Same character set as Name, capped at 11 characters; the pattern enforces nothing about
        /// the identifier's layout beyond that cap.
        /// </summary>
        [JsonPropertyName("bankIdentifierCode")]
        [RegularExpression("^[A-Za-z0-9 \\.,\\-\\(\\)/=!\"%&\\*;<>'\\+:\\?]{0,11}$", ErrorMessage = "The field Bank Identifier Code contains invalid characters.")]
        public virtual string BankIdentifierCode { get; set; }

    }
}
