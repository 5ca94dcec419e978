/*
 * Maps the employee pension year-to-date entity to its projection and back, carrying the employee,
 * employer, AVC and salary sacrifice running totals. ToProjection builds an expression that
 * creates a state-bound projection. FromProjection writes only the four totals back and leaves UID
 * and Parent unchanged on the entity.
 */
using Autoenrolment.DomainServices.Projections;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System;
using System.Linq.Expressions;

namespace Autoenrolment.DomainServices.Mappings
{
  public class EmployeePensionYTDMapping : BaseProjectionMapping<EmployeePensionYTDEntity, EmployeePensionYTD>
  {
    public override Expression<Func<EmployeePensionYTDEntity, EmployeePensionYTD>> ToProjection( IState state )
    {
      return domainEntity => new EmployeePensionYTD( state )
      {
        UID = domainEntity.UID,
        Parent = domainEntity.Parent,
        EmployeeContributionToDate = domainEntity.EmployeeContributionToDate,
        EmployerContributionToDate = domainEntity.EmployerContributionToDate,
        AVCToDate = domainEntity.AVCToDate,
        SalarySacrificeToDate = domainEntity.SalarySacrificeToDate
      };
    }

    /// <summary>
    /// The entity's totals are overwritten, not added to, so the projection must already hold the
    /// full year-to-date figures.
    /// </summary>
    public override void FromProjection( EmployeePensionYTD projectedEntity, ref EmployeePensionYTDEntity domainEntity )
    {
      domainEntity.EmployeeContributionToDate = projectedEntity.EmployeeContributionToDate;
      domainEntity.EmployerContributionToDate = projectedEntity.EmployerContributionToDate;
      domainEntity.AVCToDate = projectedEntity.AVCToDate;
      domainEntity.SalarySacrificeToDate = projectedEntity.SalarySacrificeToDate;
    }
  }
}
