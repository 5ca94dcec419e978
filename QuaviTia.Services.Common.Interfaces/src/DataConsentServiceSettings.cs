/*
 * Holds one set of consent choices: whether consent was agreed, plus necessary, personalised and
 * analytics flags. The constructor sets all four together, and public setters can still change
 * each flag afterwards.
 */
namespace QuaviTia.Services.Common.Interfaces
{
    public class DataConsentServiceSettings
    {
        public bool Agreed { get; set; }
        public bool Necessary { get; set; }
        public bool Personalised { get; set; }
        public bool Analytics { get; set; }

        public DataConsentServiceSettings(bool agreed, bool necessary, bool personalised, bool analytics)
        {
            Agreed = agreed;
            Necessary = necessary;
            Personalised = personalised;
            Analytics = analytics;
        }
    }
}
