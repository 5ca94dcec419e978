using QuaviTia.Payroll.Application.Common;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// LoadMailbody Response
    /// </summary>
    public class LoadMailbodyResponse : BaseResponse
    {
    }
}
