/*
 * Carries one activity record, with its machine, user, lock type and reference, to and from the
 * shared domain Activity through AutoMapper.
 */
using AutoMapper;
using QuaviTia.Payroll.Domain.Core.Model;
using QuaviTia.Payroll.Common;

namespace QuaviTia.Payroll.Shared.Presentation
{
    [AutoMap(typeof(QuaviTia.Payroll.Shared.Domain.Activity), ReverseMap = true)]
    public class ActivityDto
    {
        public string MachineName { get; set; }
        public string UserName { get; set; }
        public LockType Lock { get; set; }

        public int Reference { get; set; }

        public string OsUserName { get; set; }
    }
}
