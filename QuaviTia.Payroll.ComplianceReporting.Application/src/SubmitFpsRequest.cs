/*
 * Carries the process date, which is passed unchanged into the FPS submission arguments.
 */
using System;
using MediatR;

namespace QuaviTia.Payroll.ComplianceReporting.Application
{
    /// <summary>
    /// Request for SubmitFps
    /// </summary>
    public class SubmitFpsRequest : IRequest<SubmitFpsResponse>
    {
        public DateTime ProcessDate { get; set; }
    }
}
