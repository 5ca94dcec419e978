/*
 * Carries a cost centre's id, references and name; AutoMapper maps it both ways with CostCentre,
 * matching properties by name.
 */
using System;
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    [AutoMap(typeof(CostCentre), ReverseMap = true)]
    public class EssCostCentreDto
    {
        public Guid Id { get; set; }
        public int Reference { get; set; }
        public string CostCentreReference { get; set; }
        public string CostCentreName { get; set; }
    }
}
