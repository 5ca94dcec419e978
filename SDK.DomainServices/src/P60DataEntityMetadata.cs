/*
 * Declares an empty metadata class with no members or attributes.
 */
using SDK.DomainServices.Interfaces;
using LinqSpecs;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
    public class P60DataEntityMetadata 
    {

    }
}
