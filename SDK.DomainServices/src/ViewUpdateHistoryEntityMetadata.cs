/*
 * Empty class with no members, so it supplies no annotations.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    #region Metadata
    public class ViewUpdateHistoryEntityMetadata
    {
    }
    #endregion
}
