/*
 * Page of employee ids with optional paging counters. The values are set once in the constructor
 * and have no setters, and a null page count can be told apart from zero.
 */
using System;
using System.Collections.Generic;

namespace QuaviTia.Payroll.Employees.HR.Infrastructure.Interfaces.DTOs.Erm
{
    public class GetEmployeeIdsResultsDto {
        public IEnumerable<Guid> EmployeeIds { get; }
        public int? TotalPages { get; }
        public int? CurrentPage { get; }

        public GetEmployeeIdsResultsDto(IEnumerable<Guid> employeeIds, int? totalPages, int? currentPage) {
            EmployeeIds = employeeIds;
            TotalPages = totalPages;
            CurrentPage = currentPage;
        }
    }
}
