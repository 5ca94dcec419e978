using GARRADEX.DomainServices;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using System.Linq;

namespace GARRADEX.AppServices.DataProxies
{
    /// <summary>
    /// Data proxy for GARRADEXServices
    /// </summary>
    public class GARRADEXServicesDataProxy : BaseDataProxy, INHSServicesDataProxy
    {
        /// <summary>
        /// Initialises a new instance of the <see cref="GARRADEXServicesDataProxy"/> class
        /// </summary>
        /// <param name="context">The context supplied by the calling unit of work</param>
        public GARRADEXServicesDataProxy(ICommonContext context) : base(context)
        {

        }
        /// <summary>
        /// Retrieves company record for an employer
        /// </summary>
        /// <returns>Returns company</returns>
        public Company GetCompany()
        {
            // This returns null when no company record exists, unlike GetSettings, which throws.
            return this.Context.Company.Read<Company>().FirstOrDefault();
        }
    }
}
