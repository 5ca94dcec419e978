/*
 * Converts between stored adhoc report entities and AdhocReport projections, which carry generic
 * Text, Value, Date and Bool slots. ToProjection returns an expression tree rather than a
 * delegate, so it can be handed to a LINQ provider or compiled, and every projection it makes
 * receives the caller's IState. FromProjection copies the slots back onto an existing entity. Both
 * methods must list the same slots: a slot added to only one side is either never read or never
 * saved.
 */
using System;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using Reporting.DomainServices.Projections;

namespace Reporting.DomainServices.Mappings
{
    public class AdhocReportMapping : BaseProjectionMapping<AdhocReportEntity, AdhocReport>
    {
        /// <summary>
        /// The lambda captures the state argument, so each AdhocReport created when the expression
        /// runs is constructed with that same IState instance.
        /// </summary>
        public override Expression<Func<AdhocReportEntity, AdhocReport>> ToProjection(IState state)
        {
            // UID and Parent are copied out here but never copied back, so they pass one way only.
            return domainEntity => new AdhocReport(state)
            {
                UID = domainEntity.UID,
                Parent = domainEntity.Parent,
                EmployeeReference = domainEntity.EmployeeReference,
                UserID = domainEntity.UserID,
                Date1 = domainEntity.Date1,
                Text1 = domainEntity.Text1,
                Text2 = domainEntity.Text2,
                Text3 = domainEntity.Text3,
                Text4 = domainEntity.Text4,
                Value1 = domainEntity.Value1,
                Value2 = domainEntity.Value2,
                Value3 = domainEntity.Value3,
                Value4 = domainEntity.Value4,
                Bool1 = domainEntity.Bool1,
                Bool2 = domainEntity.Bool2,
                Bool3 = domainEntity.Bool3,
                Bool4 = domainEntity.Bool4,
                Bool5 = domainEntity.Bool5,
                Bool6 = domainEntity.Bool6,
                Bool7 = domainEntity.Bool7,
                Date2 = domainEntity.Date2,
                Date3 = domainEntity.Date3,
                Date4 = domainEntity.Date4,
                Date5 = domainEntity.Date5,
                Date6 = domainEntity.Date6,
                Date7 = domainEntity.Date7,
                Value5 = domainEntity.Value5,
                Value6 = domainEntity.Value6,
                Value7 = domainEntity.Value7,
                Value8 = domainEntity.Value8,
                Text5 = domainEntity.Text5,
                Text6 = domainEntity.Text6,
                Text7 = domainEntity.Text7,
                Text8 = domainEntity.Text8,
                Text9 = domainEntity.Text9,
                Text10 = domainEntity.Text10,
            };
        }

        /// <summary>
        /// Updates the entity the caller already holds: it only sets members and never assigns
        /// domainEntity itself. For example, if a caller changes UID or Parent on the projection
        /// and passes it here, the entity keeps its old UID and Parent, while EmployeeReference,
        /// UserID and every numbered slot take the projection's values.
        /// </summary>
        public override void FromProjection(AdhocReport projectedEntity, ref AdhocReportEntity domainEntity)
        {
            domainEntity.EmployeeReference = projectedEntity.EmployeeReference;
            domainEntity.UserID = projectedEntity.UserID;
            domainEntity.Date1 = projectedEntity.Date1;
            domainEntity.Text1 = projectedEntity.Text1;
            domainEntity.Text2 = projectedEntity.Text2;
            domainEntity.Text3 = projectedEntity.Text3;
            domainEntity.Text4 = projectedEntity.Text4;
            domainEntity.Value1 = projectedEntity.Value1;
            domainEntity.Value2 = projectedEntity.Value2;
            domainEntity.Value3 = projectedEntity.Value3;
            domainEntity.Value4 = projectedEntity.Value4;
            domainEntity.Bool1 = projectedEntity.Bool1;
            domainEntity.Bool2 = projectedEntity.Bool2;
            domainEntity.Bool3 = projectedEntity.Bool3;
            domainEntity.Bool4 = projectedEntity.Bool4;
            domainEntity.Bool5 = projectedEntity.Bool5;
            domainEntity.Bool6 = projectedEntity.Bool6;
            domainEntity.Bool7 = projectedEntity.Bool7;
            // The slots from here on are not in numeric order, but each assignment is independent,
            // so the order has no effect.
            domainEntity.Date2 = projectedEntity.Date2;
            domainEntity.Date3 = projectedEntity.Date3;
            domainEntity.Date4 = projectedEntity.Date4;
            domainEntity.Date5 = projectedEntity.Date5;
            domainEntity.Date6 = projectedEntity.Date6;
            domainEntity.Date7 = projectedEntity.Date7;
            domainEntity.Value5 = projectedEntity.Value5;
            domainEntity.Value6 = projectedEntity.Value6;
            domainEntity.Value7 = projectedEntity.Value7;
            domainEntity.Value8 = projectedEntity.Value8;
            domainEntity.Text5 = projectedEntity.Text5;
            domainEntity.Text6 = projectedEntity.Text6;
            domainEntity.Text7 = projectedEntity.Text7;
            domainEntity.Text8 = projectedEntity.Text8;
            domainEntity.Text9 = projectedEntity.Text9;
            domainEntity.Text10 = projectedEntity.Text10;
        }
    }
}
