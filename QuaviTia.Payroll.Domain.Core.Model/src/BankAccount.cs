/*
 * Bank account entity pointing at its Bank and an account type. It also holds a name, IBAN, sort
 * code, account number, roll number and BACS reference, each limited by a data-annotation pattern.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using QuaviTia.Payroll.Common;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class BankAccount : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("bank")]
        public virtual Bank Bank { get; set; }

        [JsonPropertyName("accountType")]
        public virtual BankAccountType AccountType { get; set; }

        [JsonPropertyName("name")]
        [RegularExpression("^[A-Za-z0-9 \\.,\\-\\(\\)/=!\"%&\\*;<>'\\+:\\?]{0,40}$", ErrorMessage = "The field Bank Account Name is invalid.")]
        public virtual string Name { get; set; }

        /// <summary>
        /// This pattern and the BacsReference one are verbatim strings. The doubled quote is a
        /// single quote character, and the spaces around %, &amp; and ' are literal allowed
        /// characters. Values run up to 40 characters.
        /// </summary>
        [JsonPropertyName("internationalBankAccountNumber")]
        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!"" % &\*;<> '\+:\?]{0,40}$", ErrorMessage = "The field IBAN is invalid")]
        public virtual string InternationalBankAccountNumber { get; set; }

        /// <summary>
        /// Exactly three pairs of digits split by hyphens: "12-34-56" passes, while "123456" and
        /// "12 34 56" fail. Null or empty values pass.
        /// </summary>
        [JsonPropertyName("sortCode")]
        [RegularExpression(@"^(\d){2}-(\d){2}-(\d){2}$", ErrorMessage = "The field Sort Code is invalid.")]
        public virtual string SortCode { get; set; }

        /// <summary>
        /// Digits only, at most 8, so "12345678" passes and "123456789" fails; an empty string also
        /// passes.
        /// </summary>
        [JsonPropertyName("accountNumber")]
        [RegularExpression("^[0-9]{0,8}$", ErrorMessage = "The field Account Number is invalid.")]
        public virtual string AccountNumber { get; set; }

        /// <summary>
        /// 1 to 18 characters of upper-case letters, digits, comma, slash, dot, hyphen or space;
        /// lower-case input such as "ab12" fails.
        /// </summary>
        [JsonPropertyName("rollNumber")]
        [RegularExpression(@"^[A-Z0-9,\/.\- ]{1,18}$", ErrorMessage = "The field Roll Number is invalid.")]
        public virtual string RollNumber { get; set; }

        [JsonPropertyName("bacsReference")]
        [RegularExpression(@"^[A-Za-z0-9 \.,\-\(\)/=!"" % &\*;<> '\+:\?]{0,30}$", ErrorMessage = "The field Bacs Reference is invalid.")]
        public virtual string BacsReference { get; set; }
   }
}
