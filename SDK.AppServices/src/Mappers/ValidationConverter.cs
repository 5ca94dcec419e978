/*
 * Converts domain-layer validation results into API-layer results. Text fields are copied as they
 * are, the two enums are mapped by member name through EnumMapper, and property names go into a
 * new collection. UID and ParentUID identifiers are reduced to integers.
 */
using System.Collections.Generic;
using System.Linq;
using SDK.API.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;

namespace SDK.AppServices.Mappers
{
    public class ValidationConverter
    {
        public API.Interfaces.IValidationCollection Convert(IEnumerable<SDK.DomainServices.Interfaces.IValidationResult> collection)
        {
            // A null collection gives an empty CommandResults, not null.
            var list=new CommandResults();
            if (collection != null)
            {
                list.AddRange(collection.Select(Convert));
            }
            return list;
        }

        public API.Interfaces.IValidationResult Convert(SDK.DomainServices.Interfaces.IValidationResult domainResult)
        {
            // Copying into a new list means the API result never shares the domain list, and null
            // property names become an empty collection.
            var propList = new List<string>();
            if (domainResult.PropertyNames != null)
            {
                propList.AddRange(domainResult.PropertyNames);
            }
            return new ValidationResultClientImpl
            {
                DebugInformation = domainResult.DebugInformation,
                Description = domainResult.Description,
                EntityName = domainResult.EntityName,
                Id = domainResult.Id,
                Link = domainResult.Link,
                PropertyNames = new System.Collections.ObjectModel.Collection<string>(propList),
                ObjectType = EnumMapper.Map<DomainServices.Interfaces.ValidationObjectType, API.Interfaces.ValidationObjectType>(domainResult.ObjectType),
                ResultType = EnumMapper.Map<DomainServices.Interfaces.ValidationResultType, API.Interfaces.ValidationResultType>(domainResult.ResultType),
                UID = Convert(domainResult.UID),
                ParentUID = Convert(domainResult.ParentUID),
            };
        }

        /// <summary>
        /// Only an EmployeeIdentifier yields its Reference; any other identifier, including null,
        /// yields -1.
        /// </summary>
        private int Convert(IIdentifier id)
        {
            if (id is EmployeeIdentifier)
            {
                return ((EmployeeIdentifier)id).Reference;
            }

            return -1;
        }
    }
}
