/*
 * Names whether a request is for one individual or the whole.
 */
namespace QuaviTia.Payroll.UI.Common.ValidationPayloads
{
    public enum RequestPurpose
    {
        RequestForIndividual,
        RequestForWhole
    }
}
