/*
 * Declares how to read the consent settings, check analysis consent, and replace all four consent
 * flags in one call.
 */
namespace QuaviTia.Services.Common.Interfaces
{
    public interface IDataConsentService
    {
        bool IsAnalysisDataConsentAgreed();
        DataConsentServiceSettings GetDataConsentSettings();
        void AmendDataConsentSettings(bool agreed, bool necessary, bool personalised, bool analytics);
    }
}
