/*
 * Links a user, by a short reference, to a short access-right type code, with a Guid identity
 * serialized as "id".
 */
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class AccessRight : IEntity
    {
        [JsonPropertyName("id")]
        public virtual System.Guid Id { get; set; }

        public virtual short UserReference { get; set; }

        public virtual short AccessRightType { get; set; }
    }
}
