/*
 * Lists the kinds of non-PAYE tax reference, with None as the zero default.
 */
namespace QuaviTia.Payroll.ComplianceReporting.Domain
{
    public enum NonPAYETaxReferenceType
    {
        None = 0,
        COTAXRef = 1,
        SelfAssessmentUTR = 2
    }
}
