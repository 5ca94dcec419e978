/*
 * Declares PaymentsSettingEntityMetadata with no members, so it adds no annotations wherever it is
 * named as metadata.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;

namespace SDK.DomainServices
{
    public class PaymentsSettingEntityMetadata
    {
    }
}
