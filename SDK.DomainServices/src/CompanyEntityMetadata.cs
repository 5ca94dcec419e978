/*
 * Declares an empty metadata class for the company entity, with no data annotations.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    /// <summary>
    /// MetadataType class.
    /// </summary>
    public class CompanyEntityMetadata
    {

        public CompanyEntityMetadata()
        {
        }

    }
}
