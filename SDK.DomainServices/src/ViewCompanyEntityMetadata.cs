using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.OleDb;

using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    /// <summary>
    ///   <see>SDK.DomainServices.ViewCompanyEntity</see> projection.
    /// </summary>
    public class ViewCompanyEntityMetadata
    {
        /// <summary>
        ///  Default constructor.
        /// </summary>
        public ViewCompanyEntityMetadata()
        {
        }

    }
}
