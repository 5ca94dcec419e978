/*
 * String constants naming the SIPS service headline and detail entries and a failed payee
 * submission.
 */
#region

using SDK.API.Interfaces;

#endregion

namespace Payments.AppServices.Interfaces
{
    public class ResultCodes
    {
        public const string ENTITY_NAME_HEADLINE = "SIPSServiceHeadline";
        public const string ENTITY_NAME_DESCRIPTION = "SIPSServiceDetail";
        public const string PAYEE_SUBMISSION_FAILED = "PayeeSumbissionFailed";
    }
}
