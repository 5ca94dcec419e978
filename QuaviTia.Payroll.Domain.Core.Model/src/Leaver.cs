/*
 * Leaver record with name, date of birth, NI number, an optional deceased flag and a work end
 * date. It has no JSON attributes or validation, so serializer defaults apply to every property.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Leaver : IEntity
    {
        public virtual System.Guid Id { get; set; }
        public virtual string Forename { get; set; }
        public virtual string Surname { get; set; }
        public virtual DateTime? DateOfBirth { get; set; }
        public virtual bool? Deceased { get; set; }
        public virtual string NiNumber { get; set; }
        public virtual DateTime? WorkEndDate { get; set; }
    }
}
