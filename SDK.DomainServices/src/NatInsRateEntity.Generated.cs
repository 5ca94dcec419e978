/*
 * Declares only an empty metadata class for NatInsRateEntity.
 */
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.DomainServices;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class NatInsRateEntityMetadata
    {
    }
}
