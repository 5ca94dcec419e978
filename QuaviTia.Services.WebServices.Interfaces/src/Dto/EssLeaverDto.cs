/*
 * Describes one leaver record as returned by GetLeavers; every field is nullable, so a missing
 * value arrives as null rather than a default.
 */
using System;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssLeaverDto
    {
        /// <summary>
        /// Values run from SAVED=1 to IdentifiedLeaver=5; the first four match EssStatusEnum by
        /// name and number, but IdentifiedLeaver has no counterpart there.
        /// </summary>
        public enum LeaverStatusEnum
        {
            SAVED = 1,
            SUBMITTED,
            ACCEPTED,
            REJECTED,
            IdentifiedLeaver
        }

        public DateTime? Updated { get; set; }
        public bool? Deceased { get; set; }
        public string NiNumber { get; set; }
        public DateTime? EmploymentEndDate { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public string Surname { get; set; }
        public string Firstname { get; set; }
        public Guid? EmploymentId { get; set; }
        public Guid? CompanyId { get; set; }
        public DateTime? Created { get; set; }
        public Guid? Id { get; set; }
        public LeaverStatusEnum? LeaverStatus { get; set; }
        public string RejectReason{ get; set; }
    }
}
