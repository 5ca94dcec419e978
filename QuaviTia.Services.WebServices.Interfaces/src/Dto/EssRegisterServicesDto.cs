/*
 * Lists the services to register for a company, with a flag to suppress emails; RegisterServices
 * takes it.
 */
using System.Collections.Generic;
using QuaviTia.Services.WebServices.Interfaces.Enums;

namespace QuaviTia.Services.WebServices.Interfaces.Dto
{
    public class EssRegisterServicesDto
    {
        public bool SuppressEmails { get; set; }
        public List<Enums.Services> Services { get; set; }
    }
}
