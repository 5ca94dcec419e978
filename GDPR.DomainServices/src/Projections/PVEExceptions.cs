/*
 * Projection of a PVE exception record that exposes the employee's title, forenames, surname and
 * N.I. number, each tagged for search, plus a derived full name. Clone and GetHashCode both work
 * from the same four stored values, and the derived name follows from them without copying.
 */
using GDPR.DomainServices.Attribute;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.DomainServices.Projections;
using System;

namespace GDPR.DomainServices.Projections
{
    public class PVEExceptions : BaseProjectedDomainEntity<PVEExceptionIdentifier>
    {
        public PVEExceptions(IState state) : base(state) { }

        public override Type EntityType => typeof(PVEExceptionEntity);

        [IncludeInSearch("Employee Title", CheckType.Contains)]
        public string EmployeeTitle { get; set; }

        [IncludeInSearch("Employee Forenames", CheckType.Contains)]
        public string EmployeeForename { get; set; }

        [IncludeInSearch("Employee Surname", CheckType.Contains)]
        public string EmployeeSurname { get; set; }

        /// <summary>
        /// Built from forenames and surname only, leaving out the title. A null part becomes empty,
        /// so forename "Sam" with a null surname yields "Sam " with a trailing space.
        /// </summary>
        [IncludeInSearch("Employee Full Name", CheckType.SpecialFullName)]
        public string FullName => $"{EmployeeForename} {EmployeeSurname}";

        [IncludeInSearch("Employee N.I. Number", CheckType.Contains)]
        public string EmployeeNINumber { get; set; }

        public override object Clone()
        {
            return new PVEExceptions(State)
            {
                EmployeeTitle = EmployeeTitle,
                EmployeeForename = EmployeeForename,
                EmployeeSurname = EmployeeSurname,
                EmployeeNINumber = EmployeeNINumber,
            };
        }

        /// <summary>
        /// Starts from 37 and folds each stored field into hashCode through Entity.Hash by
        /// reference. FullName is not hashed because it adds nothing beyond the forename and
        /// surname already included.
        /// </summary>
        public override int GetHashCode()
        {
            var hashCode = 37;
            Entity.Hash(ref hashCode, EmployeeTitle);
            Entity.Hash(ref hashCode, EmployeeForename);
            Entity.Hash(ref hashCode, EmployeeSurname);
            Entity.Hash(ref hashCode, EmployeeNINumber);
            return hashCode;
        }
    }
}
