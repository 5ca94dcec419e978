/*
 * Carries a department's id, references and name; AutoMapper maps it both ways with Department,
 * matching properties by name.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    [AutoMap(typeof(Department), ReverseMap = true)]
    public class EssDepartmentDto
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string DepartmentReference { get; set; }
        public string DepartmentName { get; set; }
    }
}
