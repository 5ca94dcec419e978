/*
 * Declares ViewP32EntityMetadata, a class with only an empty public constructor and no other
 * members.
 */
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class ViewP32EntityMetadata
    {
        #region Constructor

        public ViewP32EntityMetadata()
        {
        }

        #endregion Constructor

    }
}
