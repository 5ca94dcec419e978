/*
 * Registers a two-way AutoMapper mapping between the SgtblAccessRights entity and the AccessRight
 * domain object.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Persistence.Models;

namespace QuaviTia.Payroll.Persistence.Profile
{
    public class AccessRightProfile : AutoMapper.Profile
    {
        public AccessRightProfile()
        {
            // ORM Entity to Domain mapping

            CreateMap<SgtblAccessRights, AccessRight>()
                .ForMember(o => o.UserReference, s =>
                {
                    s.MapFrom(e => e.UserReference);
                })
                .ForMember(o => o.AccessRightType, s =>
                {
                    // The member names differ, so AccessRightType is filled explicitly from the
                    // entity's AccessRightReference.
                    s.MapFrom(e => e.AccessRightReference);
                })
                .ReverseMap();
        }
    }
}
