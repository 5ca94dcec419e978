/*
 * Declares an empty class with only a parameterless constructor, so it adds no metadata attributes
 * of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewEmployeePostponementDateEntityMetadata
    {
        #region Constructor
        public ViewEmployeePostponementDateEntityMetadata()
        {
        }
        #endregion
    }
}
