/*
 * Declares an empty metadata class named for ActivityEntity; it has no members.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    #region Metadata Class for ActivityEntity
    public class ActivityEntityMetadata
    {
    }

    #endregion
}
