// Stand-in for the native payroll program's exported functions (the MFC host, not rebuilt here),
// as the mixed-mode launchpad bridge calls them: PayrollNative and the reporting client
// functions of TelvaRel.VallaZoReporting. The program would answer for the company it has open,
// with its licensed modules and its dialogs. No payroll program runs in this process: there is
// no open company (nothing counted, no details), no module is loaded or licensed (licence
// checks refuse), and no dialog or report can be shown.
using System;

public static unsafe class PayrollNative
{
    /// <summary>Company details the program gives by name (company name, tax reference, ...).</summary>
    public static string GetCompanyValue(string name)
    {
        return string.Empty;
    }

    /// <summary>1 when the open company has the named option set (a launchpad key such as HasNominalLink).</summary>
    public static int IsCompanyOptionSet(string name)
    {
        return 0;
    }

    /// <summary>Opens the program's help at the topic; 0 when no help was shown.</summary>
    public static int ShowHelp(string topic)
    {
        return 0;
    }

    /// <summary>Opens the program's dialog with the resource id; 0 when none was shown.</summary>
    public static int InvokeDialog(int dialogId)
    {
        return 0;
    }

    /// <summary>Prints the named report of the open company; 0 when nothing was printed.</summary>
    public static int PrintReport(string reportName)
    {
        return 0;
    }

    public static void* GetPayslipsModule() { return null; }
    public static void* GetPaymentsModule() { return null; }
    public static void* GetTieredPensionsModule() { return null; }
    public static void* GetStagingDateModule() { return null; }
    public static void* GetProductInfo() { return null; }

    /// <summary>1 when the module is loaded and licensed.</summary>
    public static int IsPayslipsAvailable(void* module) { return module == null ? 0 : 1; }
    public static int IsPaymentsAvailable(void* module) { return module == null ? 0 : 1; }
    public static bool IsTieredPensionsAvailable(void* module) { return module != null; }
    public static bool IsTPRStagingDateLocked(void* module) { return module != null; }
    public static int GetProductFeatureSet(void* productInfo) { return 0; }

    public static int IsPensionModuleAvailable() { return 0; }
    public static int IsEmployeeBenefitsLicensed() { return 0; }

    public static int GetRTWExpiredEmployeesCount() { return 0; }
    public static int GetRTWExpiresTodayEmployeesCount() { return 0; }
    public static int GetRTWExpiresWithinThirtyDaysEmployeesCount() { return 0; }
}

namespace TelvaRel
{
    /// <summary>The reporting client functions of the open company.</summary>
    public static class VallaZoReporting
    {
        public static int SGClient_EmployeeCount() { return 0; }
        public static int SGClient_ContractedOutEmployeesCount() { return 0; }
        /// <summary>2 when the company is registered for the service.</summary>
        public static int SGClient_HasRegisteredCake() { return 0; }
        /// <summary>1 when the company's apprenticeship levy is deferred.</summary>
        public static int SGClient_IsApprentishipLevyDeferred() { return 0; }
    }
}
