using System;
using System.Text.Json.Serialization;
using QuaviTia.Common.Domain.Logic.Interfaces.Persistence;

namespace QuaviTia.Payroll.Domain.Core.Model
{
    /// <summary>
    /// Id and FirstDayOfCivilianEmployment are both settable, so a serializer can fill them. The
    /// date is nullable: null means no civilian start date was given.
    /// </summary>
    public class Veteran : IEntity
    {
        #region Members
        /// <summary>
        /// Gets the veteran identifier.
        /// </summary>
        [JsonPropertyName("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// The employee's first day of civilian employment.
        /// only applicable to a member of the armed forces as listed below who has newly qualified for Class 1 national insurance.
        /// (If this date is populated and the member of the armed forces is not newly qualified for Class 1 national insurance then it will be ignored)
        /// Should not be displayed or submitted in the terms of the following:
        /// a) Any full-time professional regular member of the armed forces who is currently serving in:
        ///    i) the Royal Navy (including Royal Marines);
        ///   ii) the Regular Army.
        ///  iii) The Royal Air Force
        /// b) A registered or enlisted nursing sister or nurse within:
        ///   i) The Princess Royal's Army Nursing Corps
        ///  ii) The Queen Alexandra's Royal Naval nursing service
        /// iii) The Royal Air Force Nursing Service
        /// Ref HMRC manual https://www.gov.uk/hmrc-internal-manuals/employer-further-guidance/efg5678
        /// </summary>
        [JsonPropertyName("firstDayOfCivilianEmployment")]
        public virtual DateTime? FirstDayOfCivilianEmployment { get; set; }
        #endregion
    }
}
