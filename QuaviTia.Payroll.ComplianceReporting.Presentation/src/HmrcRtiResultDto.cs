/*
 * A plain carrier for an FPS submission outcome, filled in by HmrcRtiController.SubmitFps.
 */
namespace QuaviTia.Payroll.ComplianceReporting.Presentation
{
    public class HmrcRtiResultDto
    {
        public bool Success { get; set; }
        public string ResultText { get; set; }
        public bool Disconnected { get; set; }
    }
}
