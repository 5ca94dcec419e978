/*
 * Declares an empty class with no members, attributes or behaviour.
 */
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
    public class ViewEmployeesYtdEntityMetadata
    {

    }
}
