/*
 * Maps an employee to a self-service view that flattens the nested Contact and Address objects
 * into plain fields, and writes that view back. In the expression tree, each nested read has an
 * explicit null test that yields string.Empty, since ?. is not allowed there. FromProjection
 * copies scalar fields unconditionally but creates Contact or Address only when the projection has
 * a non-null value to put there. Postcode and UID are read but not written back.
 */
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using ExportDocuments.DomainServices.Projections;
using System;
using System.Linq.Expressions;

namespace ExportDocuments.DomainServices.Mappings
{
    public class EssEmployeeMapping : BaseProjectionMapping<EmployeeEntity, EssEmployee>
    {
        public override Expression<Func<EmployeeEntity, EssEmployee>> ToProjection(
            IState state)
        {
            // The state passed in is captured by the expression and given to each EssEmployee
            // constructor. Country comes from CountryCode, and MobilePhone comes from
            // MobileTelephone, a top-level field rather than part of Contact.
            return domainEntity => new EssEmployee(state)
            {
                UID            = domainEntity.UID,
                Surname        = domainEntity.Surname,
                Forename       = domainEntity.Forename,
                EmployeeUUID   = domainEntity.EmployeeUUID,
                CostCentre     = domainEntity.CostCentre,
                Department     = domainEntity.Department,
                DirectorStatus = domainEntity.DirectorStatus,
                NINumber       = domainEntity.NINumber,
                PaymentPeriod  = domainEntity.PaymentPeriod,
                PayrollID      = domainEntity.PayrollID,
                PersonalEmailAddress = domainEntity.Contact != null
                                     ? domainEntity.Contact.Email 
                                     : string.Empty,
                WorkEndDate   = domainEntity.WorkEndDate,
                WorkStartDate = domainEntity.WorkStartDate,
                WorksNumber   = domainEntity.WorksNumber,
                DateOfBirth   = domainEntity.DateOfBirth,
                // Contact telephone
                Telephone     = domainEntity.Contact != null
                              ? domainEntity.Contact.Telephone
                              : string.Empty,
                Country       = domainEntity.CountryCode,
                // Address
                Postcode      = domainEntity.Address != null
                              ? domainEntity.Address.Postcode
                              : string.Empty,
                AddressLine1  = domainEntity.Address != null
                              ? domainEntity.Address.Line1
                              : string.Empty,
                AddressLine2  = domainEntity.Address != null
                              ? domainEntity.Address.Line2
                              : string.Empty,
                AddressLine3  = domainEntity.Address != null
                              ? domainEntity.Address.Line3
                              : string.Empty,
                AddressLine4  = domainEntity.Address != null
                              ? domainEntity.Address.Line4
                              : string.Empty,
                AddressLine5  = domainEntity.Address != null
                              ? domainEntity.Address.Line5
                              : string.Empty,
                MobilePhone   = domainEntity.MobileTelephone,
                MaritalStatus = domainEntity.MaritalStatus
            };
        }

        /// <summary>
        /// Copies the scalar fields back first, then the nested contact and address blocks.
        /// PersonalEmailAddress, Telephone and the address lines are the only fields that touch
        /// sub-objects.
        /// </summary>
        public override void FromProjection(EssEmployee projectedEntity,
                                            ref EmployeeEntity domainEntity)
        {
            // These thirteen assignments overwrite unconditionally, so a null or empty value in
            // the projection replaces the stored one. There is no keep-existing fallback here,
            // unlike the pay-by-net mappings.
            domainEntity.Surname        = projectedEntity.Surname;
            domainEntity.Forename       = projectedEntity.Forename;
            domainEntity.EmployeeUUID   = projectedEntity.EmployeeUUID;
            domainEntity.CostCentre     = projectedEntity.CostCentre;
            domainEntity.Department     = projectedEntity.Department;
            domainEntity.DirectorStatus = projectedEntity.DirectorStatus;
            domainEntity.NINumber       = projectedEntity.NINumber;
            domainEntity.PaymentPeriod  = projectedEntity.PaymentPeriod;
            domainEntity.PayrollID      = projectedEntity.PayrollID;
            domainEntity.WorkEndDate    = projectedEntity.WorkEndDate;
            domainEntity.WorkStartDate  = projectedEntity.WorkStartDate;
            domainEntity.WorksNumber    = projectedEntity.WorksNumber;
            domainEntity.DateOfBirth    = projectedEntity.DateOfBirth;
            // Telephone is read from Contact.Telephone and written back there. A null value leaves
            // Contact untouched.
            if (projectedEntity.Telephone != null)
            {
                // ToProjection turns a missing Contact into string.Empty rather than null. So a
                // plain round trip of an employee without Contact reaches this branch and creates
                // a new ContactDetailsEntity holding an empty telephone.
                if (domainEntity.Contact == null)
                {
                    domainEntity.Contact = new ContactDetailsEntity();
                }
                domainEntity.Contact.Telephone = projectedEntity.Telephone;
            }
            // Country is read from and written to CountryCode.
            domainEntity.CountryCode      = projectedEntity.Country;
            // MobileTelephone and MaritalStatus are top-level fields, so they are copied without
            // any null guard.
            domainEntity.MobileTelephone  = projectedEntity.MobilePhone;
            domainEntity.MaritalStatus    = projectedEntity.MaritalStatus;

            // Email follows the same rule as Telephone: a null leaves Contact alone, and anything
            // else, including an empty string, is written. If Telephone was null but the email is
            // not, Contact is created here instead.
            if (projectedEntity.PersonalEmailAddress != null)
            {
                if(domainEntity.Contact == null) 
                {
                    domainEntity.Contact = new ContactDetailsEntity();
                }
                domainEntity.Contact.Email = projectedEntity.PersonalEmailAddress;
            }

            if (projectedEntity.AddressLine1 != null ||
                projectedEntity.AddressLine2 != null ||
                projectedEntity.AddressLine3 != null ||
                projectedEntity.AddressLine4 != null ||
                projectedEntity.AddressLine5 != null)
            {
                if (domainEntity.Address == null)
                {
                    domainEntity.Address = new AddressEntity();
                }
                // Postcode is not among the written fields, so it keeps whatever the existing or
                // newly created Address holds.
                domainEntity.Address.Line1 = projectedEntity.AddressLine1;
                domainEntity.Address.Line2 = projectedEntity.AddressLine2;
                domainEntity.Address.Line3 = projectedEntity.AddressLine3;
                domainEntity.Address.Line4 = projectedEntity.AddressLine4;
                domainEntity.Address.Line5 = projectedEntity.AddressLine5;
            }
        }
    }
}
