/*
 * Read-only carrier for the four consent flags exchanged by the data consent controller, set once
 * through the constructor.
 */
#region

using System.Diagnostics.CodeAnalysis;

#endregion

namespace QuaviTia.Payroll.Management.API.Dto;

[ExcludeFromCodeCoverage]
public class DataConsentDto
{
    public DataConsentDto(bool agreed, bool necessary, bool personalised, bool analytics)
    {
        Agreed = agreed;
        Necessary = necessary;
        Personalised = personalised;
        Analytics = analytics;
    }

    public bool Agreed { get; }

    public bool Necessary { get; }

    public bool Personalised { get; }

    public bool Analytics { get; }
}
