// Stand-in for the licensing library (Sage.Licensing.Sgl, part of the payroll program's
// installation, not served by any registry here): the states a licensed module can be in.
namespace Sage.Licensing.Sgl
{
    public enum LicenceState
    {
        NotLicensed = 0,
        Licensed,
        Trial,
        Expired
    }
}
