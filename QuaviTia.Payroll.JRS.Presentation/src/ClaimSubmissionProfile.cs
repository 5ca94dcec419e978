/*
 * Sets up a two-way AutoMapper map between ClaimSubmissionDTO and the domain ClaimSubmission.
 */
using AutoMapper;
using QuaviTia.Payroll.JRS.Domain.Model;

namespace QuaviTia.Payroll.JRS.Presentation
{
    public class ClaimSubmissionProfile : Profile
    {
        public ClaimSubmissionProfile()
        {
            CreateMap<ClaimSubmissionDTO, ClaimSubmission>()
                .ReverseMap();

        }
    }
}
