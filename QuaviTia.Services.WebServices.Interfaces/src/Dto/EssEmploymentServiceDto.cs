/*
 * Lists the services for one employment, named by a string Id, for AddServicesToEmployees, with a
 * flag to suppress the welcome email.
 */
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssEmploymentServiceDto
    {
        public string Id { get; set; }
        public ICollection<Enums.Services> HasServices { get; set; }
        public bool SuppressEssWelcomeEmail { get; set; }
    }
}
