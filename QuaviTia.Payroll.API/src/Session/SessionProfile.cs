using AutoMapper;
using QuaviTia.Payroll.Common;
using QuaviTia.Payroll.Domain.Core.Model;

namespace QuaviTia.Payroll.API.Session
{
    /// <summary>
    /// Hands a payroll user out as the session's user.
    /// </summary>
    public class SessionProfile : Profile
    {
        public SessionProfile()
        {
            CreateMap<User, IPayrollUser>();
        }
    }
}
