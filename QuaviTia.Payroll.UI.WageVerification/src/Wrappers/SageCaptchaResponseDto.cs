/*
 * Carries the t2 token read from the captcha endpoint's JSON reply.
 */
using System.Text.Json.Serialization;

namespace QuaviTia.Payroll.UI.WageVerification.Wrappers
{
    public class SageCaptchaResponseDto
    {
        [JsonPropertyName("t2")]
        public string T2
        {
            get; set;
        }
    }
}
