/*
 * Declares an empty metadata companion class that has only a parameterless constructor and no
 * annotated members.
 */
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class PensionHistoryEntityMetadata
    {
        #region Constructor

        public PensionHistoryEntityMetadata()
        {
        }

        #endregion
    }
}
