/*
 * Declares an empty class with no members or attributes in the SDK.DomainServices namespace.
 */
using System.Xml.Serialization;
using SDK.DomainServices.Interfaces;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;
using LinqSpecs;
using System.Xml.XPath;

namespace SDK.DomainServices
{
    public class EmployeePayValuesEntityMetadata
    {
    }
}
