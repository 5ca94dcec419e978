/*
 * A per-employee record of a pension scheme description with two pairs of contribution figures:
 * the current ones and the original ones. It also carries two flags. Clone copies all nine
 * properties into a new instance.
 */
using System;
using SDK.DomainServices.Interfaces;

namespace Autoenrolment.DomainServices.CustomEntities
{
  public class PhasedEmployee : IEntity, ICloneable
  {
    public int Reference { get; set; }
    public string Name { get; set; }

    public string SchemeDescription { get; set; }
    public double EmployerContribution { get; set; }
    public double EmployeeContribution { get; set; }

    /// <summary>
    /// These are kept apart from EmployerContribution and EmployeeContribution. Nothing in this
    /// class keeps the two pairs in step, so callers set each pair themselves.
    /// </summary>
    public double OriginalEmployerContribution { get; set; }
    public double OriginalEmployeeContribution { get; set; }

    public bool OverridesDefaults { get; set; }

    public bool UnableToUpdate { get; set; }

    public object Clone()
    {
      // Every property is listed here by hand. One missed here would come back as its default on
      // the copy, so the list must grow with the class.
      return new PhasedEmployee
               {
                 Reference = this.Reference,
                 Name = this.Name,
                 SchemeDescription = this.SchemeDescription,
                 EmployerContribution = this.EmployerContribution,
                 EmployeeContribution = this.EmployeeContribution,
                 OriginalEmployeeContribution = this.OriginalEmployeeContribution,
                 OriginalEmployerContribution = this.OriginalEmployerContribution,
                 OverridesDefaults = this.OverridesDefaults,
                 UnableToUpdate = this.UnableToUpdate,
               };
    }
  }
}
