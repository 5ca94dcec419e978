/*
 * Maps employee master records between EmployeeEntity and the Employee projection in both
 * directions. ToProjection returns an expression that copies UID and the payroll, name, address,
 * contact, tax, analysis, nationality, emergency-contact, passport and workplace fields into a new
 * projection. FromProjection writes the same set back, UID included. Almost every name matches on
 * both sides; the one exception is the entity's EmergencyContactAddress, which appears on the
 * projection as ContactAddress.
 */
using GDPR.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace GDPR.DomainServices.Mappings
{
    public partial class EmployeeMapping : BaseProjectionMapping<EmployeeEntity, Employee>
    {
        /// <summary>
        /// This partial hook has no body here. C# removes it and its call when no implementing
        /// declaration exists, so by default it costs nothing.
        /// </summary>
        partial void MappingToProjection();

        partial void MappingFromProjection();

        public override Expression<Func<EmployeeEntity, Employee>> ToProjection(IState state)
        {
#pragma warning disable S1481 // Unused local variables should be removed
            // The lambda is kept as an expression tree and captures state, so each Employee it
            // creates shares the one state object passed to this call. It runs only when a caller
            // compiles or translates it.
            Expression<Func<EmployeeEntity, Employee>> result =
#pragma warning restore
                domainEntity => new Employee(state)
                {
                    UID = domainEntity.UID,
                    PayslipComment = domainEntity.PayslipComment,
                    JobTitle = domainEntity.JobTitle,
                    EnterPaymentNotes = domainEntity.EnterPaymentNotes,
                    PayrollID = domainEntity.PayrollID,
                    Surname = domainEntity.Surname,
                    Forename = domainEntity.Forename,
                    Title = domainEntity.Title,
                    Address = domainEntity.Address,
                    MobileTelephone = domainEntity.MobileTelephone,
                    ContactTelephone = domainEntity.ContactTelephone,
                    TaxCode = domainEntity.TaxCode,
                    Initials = domainEntity.Initials,
                    NINumber = domainEntity.NINumber,
                    WorksNumber = domainEntity.WorksNumber,
                    EmergencyContact = domainEntity.EmergencyContact,
                    Analysis1 = domainEntity.Analysis1,
                    Analysis2 = domainEntity.Analysis2,
                    Analysis3 = domainEntity.Analysis3,
                    Analysis4 = domainEntity.Analysis4,
                    Analysis5 = domainEntity.Analysis5,
                    PreviousSurname = domainEntity.PreviousSurname,
                    EPayslip = domainEntity.EPayslip,
                    Terms = domainEntity.Terms,
                    Country = domainEntity.Country,
                    Nationality = domainEntity.Nationality,
                    EthnicOrigin = domainEntity.EthnicOrigin,
                    ContactAddress = domainEntity.EmergencyContactAddress,
                    Contact = domainEntity.Contact,
                    Relationship = domainEntity.Relationship,
                    EmployeePicture = domainEntity.EmployeePicture,
                    EmergencyContactDetails = domainEntity.EmergencyContactDetails,
                    PassportNumber = domainEntity.PassportNumber,
                    WorkStartDate = domainEntity.WorkStartDate,
                    WorkplacePostCode = domainEntity.WorkplacePostCode
                };
            // The hook is called once per expression built, not once per entity mapped. Having no
            // parameters, it cannot change result.
            MappingToProjection();
            return result;
        }

        /// <summary>
        /// Every mapped field of the existing entity is overwritten from the projection, nulls
        /// included; nothing is merged.
        /// </summary>
        public override void FromProjection(Employee projectedEntity, ref EmployeeEntity domainEntity)
        {
            // The identity is copied as well, so the entity takes the projection's UID instead of
            // keeping its own.
            domainEntity.UID = projectedEntity.UID;
            domainEntity.PayslipComment = projectedEntity.PayslipComment;
            domainEntity.JobTitle = projectedEntity.JobTitle;
            domainEntity.EnterPaymentNotes = projectedEntity.EnterPaymentNotes;
            domainEntity.PayrollID = projectedEntity.PayrollID;
            domainEntity.Surname = projectedEntity.Surname;
            domainEntity.Forename = projectedEntity.Forename;
            domainEntity.Title = projectedEntity.Title;
            domainEntity.Address = projectedEntity.Address;
            domainEntity.MobileTelephone = projectedEntity.MobileTelephone;
            domainEntity.ContactTelephone = projectedEntity.ContactTelephone;
            domainEntity.TaxCode = projectedEntity.TaxCode;
            domainEntity.Initials = projectedEntity.Initials;
            domainEntity.NINumber = projectedEntity.NINumber;
            domainEntity.WorksNumber = projectedEntity.WorksNumber;
            domainEntity.EmergencyContact = projectedEntity.EmergencyContact;
            domainEntity.Analysis1 = projectedEntity.Analysis1;
            domainEntity.Analysis2 = projectedEntity.Analysis2;
            domainEntity.Analysis3 = projectedEntity.Analysis3;
            domainEntity.Analysis4 = projectedEntity.Analysis4;
            domainEntity.Analysis5 = projectedEntity.Analysis5;
            domainEntity.PreviousSurname = projectedEntity.PreviousSurname;
            domainEntity.EPayslip = projectedEntity.EPayslip;
            domainEntity.Terms = projectedEntity.Terms;
            domainEntity.Country = projectedEntity.Country;
            domainEntity.Nationality = projectedEntity.Nationality;
            domainEntity.EthnicOrigin = projectedEntity.EthnicOrigin;
            // The name differs across the two types: the projection's ContactAddress feeds
            // EmergencyContactAddress. This mirrors the rename in ToProjection, so a round trip
            // keeps the value.
            domainEntity.EmergencyContactAddress = projectedEntity.ContactAddress;
            domainEntity.Contact = projectedEntity.Contact;
            domainEntity.Relationship = projectedEntity.Relationship;
            domainEntity.EmployeePicture = projectedEntity.EmployeePicture;
            domainEntity.EmergencyContactDetails = projectedEntity.EmergencyContactDetails;
            domainEntity.PassportNumber = projectedEntity.PassportNumber;
            domainEntity.WorkStartDate = projectedEntity.WorkStartDate;
            domainEntity.WorkplacePostCode = projectedEntity.WorkplacePostCode;
            // The hook runs after all fields are set, and with no parameters it sees neither
            // object.
            MappingFromProjection();
        }
    }
}
