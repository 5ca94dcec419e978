/*
 * Declares three get-only repositories over view entities for online payslips, their historical
 * records and historical pension data; ICommonContext extends this, so its implementers supply
 * them too.
 */
namespace SDK.DomainServices
{
    using System.CodeDom ;
    using System.Security.Policy;
    
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    using SDK.DomainServices.Interfaces;
    using SDK.CrossCutting;    


    public interface IViewContext 
    {
        #region Generated Repositories
		SDK.DomainServices.Interfaces.IRepository<ViewOnlinepayslipsEntity> ViewOnlinepayslips { get; }
			
        /// <summary>
        /// The word order differs from the entity type ViewOnlinepayslipsHistoricalEntity.
        /// </summary>
        SDK.DomainServices.Interfaces.IRepository<ViewOnlinepayslipsHistoricalEntity> ViewOnlineHistoricalPayslips { get; }
			
        SDK.DomainServices.Interfaces.IRepository<ViewOnlinepayslipsHistoricalPensionDataEntity> ViewOnlineHistoricalPayslipsPensionData { get; }			
        #endregion
    }
}
