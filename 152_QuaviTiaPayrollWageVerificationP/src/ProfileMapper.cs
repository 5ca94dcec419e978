namespace QuaviTia.Payroll.WageVerification.Presentation
{
    using AutoMapper;
    using global::Sage.AuthService.Client.Library.Common.Models;

    public class ProfileMapper : Profile
    {
        public ProfileMapper()
        {
            // Maps one way only, DTO to Organisation; the attribute on the DTO also declares this
            // pair with ReverseMap.
            this.CreateMap<AuthServiceOrganisationDto, Organisation>();
        }
    }
}
