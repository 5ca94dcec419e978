/*
 * Holds an employee's rounded net pay and the part of it sent to a secondary account, and splits
 * the total between primary and secondary accounts. Clone and GetHashCode cover only these two
 * amounts. EntityType names UpdateHistoryEntity as the stored type.
 */
using System;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Payments.DomainServices
{
    public class UpdateHistory : SDK.DomainServices.Projections.BaseProjectedDomainEntity<UpdateHistoryIdentifier>
    {
        public UpdateHistory(IState state) : base(state) { }
        public double? EmployeesRoundedNetPay { get; set; }
        public double? RndNetPaySecAcc { get; set; }

        public override object Clone()
        {
            UpdateHistory clone = new UpdateHistory(State);
            clone.EmployeesRoundedNetPay = EmployeesRoundedNetPay;
            clone.RndNetPaySecAcc = RndNetPaySecAcc;
            return clone;
        }

        public virtual double? PrimaryAccount()
        {
            // Without net pay, both account methods return null, even if a secondary amount is
            // set. Otherwise the primary share is net minus secondary: 1000 net with 250 secondary
            // gives 750, and with no secondary the whole 1000 goes to primary.
            if (EmployeesRoundedNetPay == null)
                return null;
            if (RndNetPaySecAcc != null)
                return EmployeesRoundedNetPay - RndNetPaySecAcc;
            return EmployeesRoundedNetPay;
        }

        public virtual double? SecondaryAccount()
        {
            if (EmployeesRoundedNetPay == null)
                return null;
            return RndNetPaySecAcc;
        }

        public override int GetHashCode()
        {
            // Starts from 37 and folds in net pay, then the secondary amount, through Entity.Hash.
            // The UID plays no part.
            int hashCode = 37;
            Entity.Hash(ref hashCode, EmployeesRoundedNetPay);
            Entity.Hash(ref hashCode, RndNetPaySecAcc);
            return hashCode;
        }

        public override Type EntityType
        {
            get { return typeof(UpdateHistoryEntity); }
        }
    }
}
