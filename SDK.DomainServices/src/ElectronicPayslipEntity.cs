/*
 * Holds an employee's electronic payslip settings: an opt-in flag, an optional agreement date, a
 * delivery email address and a password. Clone copies all four values into a new instance.
 */
using System;
using System.ComponentModel.DataAnnotations;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ElectronicPayslipEntity : IEntity, ICloneable
    {
        public ElectronicPayslipEntity()
        {
            // A new instance starts opted out until the flag is set explicitly.
            this.UseElectronicPayslip = false;
        }

        public virtual bool UseElectronicPayslip
        {
            get;
            set;
        }

        /// <summary>
        /// Null means no agreement date is recorded. Because the type is a nullable value type, the
        /// clone gets its own independent copy.
        /// </summary>
        public virtual DateTime? AgreementDate
        {
            get;
            set;
        }

        public virtual string DeliveryEmailAddress
        {
            get;
            set;
        }

        public virtual string Password
        {
            get;
            set;
        }


        public virtual object Clone()
        {
            ElectronicPayslipEntity ret = new ElectronicPayslipEntity
                                          {
                                              UseElectronicPayslip = this.UseElectronicPayslip,
                                              AgreementDate = this.AgreementDate,
                                              DeliveryEmailAddress = this.DeliveryEmailAddress,
                                              Password = this.Password
                                          };

            return ret;
        }
    }
}
