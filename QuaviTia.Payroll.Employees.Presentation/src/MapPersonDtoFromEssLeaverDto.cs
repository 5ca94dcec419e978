/*
 * Builds a PersonDto from an EssLeaverDto by copying the leaver's personal details and wrapping
 * the employment end date in one new EmploymentDto.
 */
using System;
using System.Collections.Generic;
using QuaviTia.Payroll.Shared.Presentation;
using QuaviTia.Services.WebServices.Interfaces.Dto;

namespace QuaviTia.Payroll.Employees.Presentation
{
    public class MapPersonDtoFromEssLeaverDto :IPersonDtoMapper<EssLeaverDto>
    {
        public PersonDto CreatePerson(EssLeaverDto leaverDto)
        {
            // A missing leaver Id falls back to Guid.Empty, but a missing EmploymentId gets a
            // fresh Guid, so repeated calls for that leaver give different Ids.
            return new PersonDto
            {
                LeaverId = leaverDto.Id ?? Guid.Empty,
                Deceased = leaverDto.Deceased,
                NiNumber = leaverDto.NiNumber,
                Surname = leaverDto.Surname,
                Forename = leaverDto.Firstname,
                DateOfBirth = leaverDto.DateOfBirth,
                Employments = new List<EmploymentDto>
                    {
                        new EmploymentDto
                        {
                            EndDate = leaverDto.EmploymentEndDate
                        }
                    },
                Id = leaverDto.EmploymentId ?? Guid.NewGuid()
            };
        }
    }
}
