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

            // The STS details of the watermark company that the auth service controller hands
            // out.
            this.CreateMap<QuaviTia.Payroll.WageVerification.Domain.WatermarkCompany, QuaviTia.Payroll.Shared.Presentation.WatermarkCompanyDto>();
        }
    }
}
