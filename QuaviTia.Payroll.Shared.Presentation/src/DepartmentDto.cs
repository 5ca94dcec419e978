/*
 * Department data object that AutoMapper maps both ways with two types, the domain Department and
 * the web-service EssDepartmentDto, so it can sit between them. It holds an int Reference
 * alongside a string DepartmentReference.
 */
using System;
using System.ComponentModel;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Services.WebServices.Interfaces.Dto;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(Department), ReverseMap = true)]
    [AutoMap(typeof(EssDepartmentDto), ReverseMap = true)]
    public class DepartmentDto
    {
        public Guid Id { get; set; }

        [DisplayName("Reference")]
        public int Reference { get; set; }

        [DisplayName("Department Reference")]
        public string DepartmentReference { get; set; }

        [DisplayName("Department Name")]
        public string DepartmentName { get; set; }
    }
}
