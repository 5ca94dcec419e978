/*
 * Wraps an IApiParameters; CreateCopy builds a new wrapper around the result of
 * ApiParameters.Copy(), which throws if ApiParameters is null.
 */
using QuaviTia.Payroll.Common.Interfaces;

namespace QuaviTia.Payroll.UI.Common.Interfaces;

public class UIParameters : IUIParameters
{
    public IApiParameters ApiParameters { get; }


    public UIParameters(IApiParameters apiParameters)
    {
        ApiParameters = apiParameters;
    }

    public IUIParameters CreateCopy()
    {
        return new UIParameters(ApiParameters.Copy());
    }
}
