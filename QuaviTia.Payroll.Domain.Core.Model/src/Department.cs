/*
 * Department entity shaped like CostCentre: a Guid identity, an unvalidated integer Reference, a
 * 1-to-3 character code and a name of up to 30 characters.
 */
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;
using System;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

#nullable disable

namespace QuaviTia.Payroll.Domain.Core.Model
{
    public class Department : IEntity
    {
        [JsonPropertyName("id")]
        public virtual Guid Id { get; set; }

        [JsonPropertyName("reference")]
        public int Reference { get; set; }

        /// <summary>
        /// ASCII letters or digits only, 1 to 3 of them, so "D1" passes and "SALE" fails.
        /// </summary>
        [JsonPropertyName("departmentReference")]
        [RegularExpression(@"^[a-zA-Z0-9]{1,3}$", ErrorMessage = "The field Department Reference is invalid.")]
        public virtual string DepartmentReference { get; set; }

        /// <summary>
        /// Space is the only whitespace permitted, so a tab in the name fails; the rest of the
        /// character set matches the description patterns.
        /// </summary>
        [JsonPropertyName("departmentName")]
        [RegularExpression(@"^[a-zA-Z0-9_.ÁÉÍÓÚÑáéíóúñçÇÀÈÌÒÙàèìòùÂÊÎÔÛâêîôûÄËÏÖÜäëïöü()£%"",@‘\-:;/\\!&+?$= *~#<>\'-]{0,30}$", ErrorMessage = "The field Department Name is invalid.")]
        public virtual string DepartmentName { get; set; }

    }
}
