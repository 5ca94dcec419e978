/*
 * Marks one employee as selected for reporting by one user. The meaning lives entirely in its
 * EmployeeReportSelectionIdentifier, which ReportingService.SelectEmployees fills with the
 * employee reference and the user id.
 */
using System;
using SDK.DomainServices.Projections;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace Reporting.DomainServices.Projections
{
	public class EmployeeSelection : BaseProjectedDomainEntity<EmployeeReportSelectionIdentifier>
    {
		#region "Constructors"

		public EmployeeSelection(IState state)
			: base(state)
        { }	

		#endregion

		#region "Algorithms"

		/// <summary>
		/// Only the State is carried over; this method does not set the UID that holds the
		/// selection's key.
		/// </summary>
		public override object Clone()
        {
			var clone = new EmployeeSelection(this.State);
            return clone;
        }

        /// <summary>
        /// There are no properties of its own to mix in, so every instance returns the seed 37.
        /// </summary>
        public override int GetHashCode()
        {
            int hash = 37;
            return hash;
        }

        public override Type EntityType
        {
            get
            {
                return typeof(EmployeeReportSelectionEntity);
            }
        }	
	
		#endregion
  	}
}
