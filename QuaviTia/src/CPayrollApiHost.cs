/*
 * Hosts a payroll UI module and payroll APIs for a caller that passes parent windows as integer or
 * IntPtr handles, turning each public call into one guarded operation that logs any exception
 * through ManagedExceptionHelper instead of letting it escape. Dialog methods fetch the shared
 * PayrollApiModule through GetModule, make one module call, then dispose and clear the module in a
 * finally block, so the next call builds a fresh one. Data methods instead build a short-lived
 * IPayrollApi or IPayrollManagementApi per call and dispose it before returning. Failures show up
 * only as logged exceptions and default results: null, false or WageVerificationConsentType.None.
 */
using System;
using CalbeTro.Sentry.Helpers;
using QuaviTia.Services.Licencing.Interfaces;
using QuaviTia.Payroll.UI.Common.Interfaces;
using QuaviTia.Payroll.UI.JRS;
using QuaviTia.Payroll.UI.Landing;
using QuaviTia.Payroll.UI.Module;
using System.Windows;

public class CPayrollApiHost : IDisposable
{
    /// <summary>
    /// Shared module for the dialog methods; it is null when not yet created, when Create failed,
    /// or after DisposeApiModule, and in each case GetModule creates it again on demand.
    /// </summary>
    private PayrollApiModule m_ptrModule;

    public CPayrollApiHost()
    {
        // Calling Instance first makes sure the helper singleton exists, and its constructor adds
        // a handler to the current domain's AssemblyResolve event, so that handler is in place
        // before PayrollApiModule.Create below runs.
        var loadHelper = CAssemblyLoadHelper.Instance() as IDisposable;
        if (loadHelper != null)
            loadHelper.Dispose();
        try
        {
            // The HR product variant flag is passed to Create; a failure here is logged and leaves
            // the field null, so the constructor never throws and GetModule retries on first use.
            m_ptrModule = PayrollApiModule.Create(QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant);
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
            m_ptrModule = null;
        }
    }

    /// <summary>
    /// Launches the landing dialog
    /// </summary>
    /// <param name ="params">Argument data for the dialog.</param>
    /// <param name ="parent">Parent window handle.</param>
    public void LaunchLanding(ILandingUIParameters @params, int parent)
    {
        IntPtr wndparentPtr;

        // GetModule returns the existing module or tries to create one; when it yields null the
        // call does nothing and there is nothing to dispose.
        var module = GetModule();
        if (module != null)
        {
            try
            {
                // The integer parent handle is widened into an IntPtr for the module call.
                wndparentPtr = new IntPtr(parent);
                module.Landing(@params, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                // Runs whether Landing returned or threw, so the module is disposed after every
                // dialog and m_ptrModule is left null; each later Launch or Show call creates a
                // new module through GetModule.
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Launches the wage verification consent dialog
    /// </summary>
    /// <param name ="params">Argument data for the dialog.</param>
    /// <param name ="parent">Parent window handle.</param>
    public void LaunchWageVerificationConsent(IUIParameters @params, int customerType, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                // customerType is passed through unchanged; no range check is made here.
                module.WageVerificationConsent(@params, customerType, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Reads the current data consent through a management API built for this one call, returning
    /// its Data payload, or null when the API could not be built or any step threw.
    /// </summary>
    public QuaviTia.Payroll.Management.API.Dto.DataConsentDto GetDataConsentStatus(QuaviTia.Payroll.Management.API.Interfaces.IManagementApiParameters @params)
    {
        QuaviTia.Payroll.Management.API.Interfaces.IPayrollManagementApi managementApi = null;
        try
        {
            managementApi = GetManagementApi(@params);
            if (managementApi != null)
            {
                // Result blocks the calling thread until GetConsentAsync completes; a faulted task
                // surfaces as an AggregateException, which the catch below logs. A null Data is
                // returned as is.
                return managementApi.GetController<QuaviTia.Payroll.Management.API.Interfaces.Controllers.IDataConsentController>().GetConsentAsync().Result.Data;
            }
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
        }
        finally
        {
            // Runs on both success and failure, after the return value above has been computed;
            // DisposeManagementApi accepts null for the case where GetManagementApi threw.
            DisposeManagementApi(managementApi);
        }
        return null;
    }

    public void LaunchDataConsentSettings(QuaviTia.Payroll.Management.API.Interfaces.IManagementApiParameters @params, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                // The management API parameters go straight to the module's data consent summary;
                // no management API is built by the host on this path.
                module.DataConsentSummary(@params, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Launches the absence notifications dialog
    /// </summary>
    /// <param name ="params">Argument data for the dialog.</param>
    /// <param name ="parent">Parent window handle.</param>
    public void LaunchAbsenceNotifications(IUIParameters @params, int parent)
    {
        var module = GetModule();
        if (module != null)
        {
            try
            {
                IntPtr wndparentPtr;
                // The HR variant opens the view through the generic LaunchModule path, while other
                // variants use the module's dedicated absence notifications method.
                if (QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant)
                {
                    // Type.GetType returns null instead of throwing when the type cannot be found,
                    // and that null is handed to LaunchModule unchanged.
                    var absenceNotificationsView = Type.GetType("QuaviTia.Payroll.UI.Employees.HR.Views.AbsenceNotificationsView, QuaviTia.Payroll.UI.Employees.HR");
                    wndparentPtr = new IntPtr(parent);
                    module.LaunchModule(@params, absenceNotificationsView, wndparentPtr);
                }
                else
                {
                    wndparentPtr = new IntPtr(parent);
                    module.DisplayAbsenceNotifications(@params, wndparentPtr);
                }
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Launches the dialog for managing data consent settings
    /// </summary>
    /// <param name ="params">Argument data for the dialog.</param>
    /// <param name ="parent">Parent window handle.</param>
    public void LaunchManageDataConsentSettings(QuaviTia.Payroll.Management.API.Interfaces.IManagementApiParameters @params, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                // Unlike GetDataConsentStatus, this hands the parameters to the module's UI; only
                // the module is created and disposed here.
                module.ManageDataConsentSettings(@params, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Launches the dialog for managing the existing wage verification consent
    /// </summary>
    /// <param name ="params">Argument data for the dialog.</param>
    /// <param name ="parent">Parent window handle.</param>
    public void GiveVerificationConsent(IUIParameters @params, int customerType, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                // Opens the same manage-existing-consent dialog that
                // CheckWVAuthServiceRegistration can open, but without any token check first.
                module.WageVerificationManageExistingConsent(@params, customerType, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Revokes the current wage verification consent
    /// </summary>
    /// <param name ="params">Argument data for the API.</param>
    public void RevokeWageVerificationConsent(IUIParameters @params)
    {
        QuaviTia.Payroll.API.IPayrollApi api = null;

        try
        {
            // A fresh payroll API is built from params.ApiParameters; a null params or
            // ApiParameters makes GetApi throw inside this try, so it is logged like any other
            // failure.
            api = GetApi(@params);
            if (api != null)
            {
                // Blocks on the async call so revocation finishes before the API is disposed; a
                // failure arrives wrapped in AggregateException and is logged by the catch below.
                api.GetController<QuaviTia.Payroll.WageVerification.Presentation.IWageVerificationController>().RevokeConsentStatusAsync().Wait();
            }
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
        }
        finally
        {
            if (api != null)
                ((IDisposable)api).Dispose();
            // Keeps this host reachable until the API has been disposed.
            GC.KeepAlive(this);
        }
    }

    /// <summary>
    /// Gets the current wage verification consent status
    /// </summary>
    /// <param name ="params">Argument data for the API.</param>
    public QuaviTia.Payroll.WageVerification.Presentation.WageVerificationConsentType GetWageVerificationConsentStatus(IUIParameters @params)
    {
        QuaviTia.Payroll.API.IPayrollApi api = null;
        try
        {
            api = GetApi(@params);
            if (api != null)
            {
                // GetConsentStatus is called synchronously; its Data becomes the result, and the
                // finally block disposes the API after that value is taken.
                return api.GetController<QuaviTia.Payroll.WageVerification.Presentation.IWageVerificationController>().GetConsentStatus().Data;
            }
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
        }
        finally
        {
            if (api != null)
                ((IDisposable)api).Dispose();
            GC.KeepAlive(this);
        }
        // Reached when GetApi returned null or any step threw, so a caller cannot tell a failure
        // apart from a genuine None status.
        return QuaviTia.Payroll.WageVerification.Presentation.WageVerificationConsentType.None;
    }

    public bool ShowDialog(IDialogParams @params, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        // Returns false without touching m_ptrModule when no module could be created.
        if (module == null)
            return false;

        try
        {
            wndparentPtr = new IntPtr(parent);
            // The module's own answer is returned; the finally block still disposes the module
            // after ShowDialog returns and before the value reaches the caller.
            return module.ShowDialog(@params, wndparentPtr);
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
            // An exception from ShowDialog is reported with the same false value a normal false
            // result from the module gives.
            return false;
        }
        finally
        {
            DisposeApiModule();
        }
    }

    public void ShowSubscriptionNotice(int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                // SubscriptionNotice takes only the parent handle; no parameters object is
                // involved.
                module.SubscriptionNotice(wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Synchronises the wage verification consent data
    /// </summary>
    /// <param name ="params">Argument data for the API.</param>
    public void SyncWageVerificationDatabase(IUIParameters @params)
    {
        QuaviTia.Payroll.API.IPayrollApi api = null;

        try
        {
            api = GetApi(@params);
            if (api != null)
            {
                // The API is built and disposed for this one synchronisation; the method gives the
                // caller no result, so a failure is visible only as the logged exception.
                api.GetController<QuaviTia.Payroll.WageVerification.Presentation.IWageVerificationController>().SynchroniseConsentData();
            }
        }
        catch (Exception ex)
        {
            ManagedExceptionHelper.CaptureException(ex);
        }
        finally
        {
            if (api != null)
                ((IDisposable)api).Dispose();
            GC.KeepAlive(this);
        }
    }

    public void ShowJRSViewer(IJRSUIParameters @params, int parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                wndparentPtr = new IntPtr(parent);
                module.ShowJRSViewer(@params, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// The window handle is passed on as-is; no check is made that it is valid or non-null.
    /// </summary>
    public void ShowExportDocumentSettings(IUIParameters @params, IntPtr parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                // The export documents view is the default, and the HR variant swaps in its view
                // of the same name from the HR employees assembly; for example, with
                // IsHRProductVariant true, Type.GetType is asked for the HR SettingsView.
                string typeName = "QuaviTia.Payroll.UI.ExportDocuments.Views.SettingsView, QuaviTia.Payroll.UI.ExportDocuments";
                if (QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant == true)
                {
                    typeName = "QuaviTia.Payroll.UI.Employees.HR.Views.SettingsView, QuaviTia.Payroll.UI.Employees.HR";
                }
                Type type = Type.GetType(typeName);
                // parent is already an IntPtr here, so it is passed on without the int conversion
                // the other methods do.
                wndparentPtr = parent;
                module.LaunchModule(@params, type, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    public void ShowUploadCurrentPayslips(IUIParameters @params, IntPtr parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                // Same view selection as ShowExportDocumentSettings, here for the current payslips
                // upload view.
                string typeName = "QuaviTia.Payroll.UI.ExportDocuments.Views.UploadCurrentPayslipsView, QuaviTia.Payroll.UI.ExportDocuments";
                if (QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant == true)
                {
                    typeName = "QuaviTia.Payroll.UI.Employees.HR.Views.UploadCurrentPayslipsView, QuaviTia.Payroll.UI.Employees.HR";
                }
                Type type = Type.GetType(typeName);
                wndparentPtr = parent;
                module.LaunchModule(@params, type, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    public void ShowUploadP60s(IUIParameters @params, IntPtr parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                // Same selection rule, here for the P60 upload view.
                string typeName = "QuaviTia.Payroll.UI.ExportDocuments.Views.UploadP60sView, QuaviTia.Payroll.UI.ExportDocuments";
                if (QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant == true)
                {
                    typeName = "QuaviTia.Payroll.UI.Employees.HR.Views.UploadP60sView, QuaviTia.Payroll.UI.Employees.HR";
                }
                Type type = Type.GetType(typeName);
                wndparentPtr = parent;
                module.LaunchModule(@params, type, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    public void ShowUploadHistoricalPayslips(IUIParameters @params, IntPtr parent)
    {
        IntPtr wndparentPtr;

        var module = GetModule();
        if (module != null)
        {
            try
            {
                // Same selection rule, here for the historical payslips upload view.
                string typeName = "QuaviTia.Payroll.UI.ExportDocuments.Views.UploadHistoricalPayslipsView, QuaviTia.Payroll.UI.ExportDocuments";
                if (QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant == true)
                {
                    typeName = "QuaviTia.Payroll.UI.Employees.HR.Views.UploadHistoricalPayslipsView, QuaviTia.Payroll.UI.Employees.HR";
                }
                Type type = Type.GetType(typeName);
                wndparentPtr = parent;
                module.LaunchModule(@params, type, wndparentPtr);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
            }
            finally
            {
                DisposeApiModule();
            }
        }
    }

    /// <summary>
    /// Gets the module for use by the API
    /// </summary>
    /// <returns></returns>
    private PayrollApiModule GetModule()
    {
        // Lazily recreates the module after DisposeApiModule or a failed constructor attempt; a
        // new failure is logged and null is returned, so every later call tries creation again.
        if (m_ptrModule == null)
        {
            try
            {
                m_ptrModule = PayrollApiModule.Create(QuaviTia.Payroll.UI.Common.CApplicationSettings.IsHRProductVariant);
            }
            catch (Exception ex)
            {
                ManagedExceptionHelper.CaptureException(ex);
                m_ptrModule = null;
            }
        }
        return m_ptrModule;
    }

    private QuaviTia.Payroll.API.IPayrollApi GetApi(IUIParameters @params)
    {
        // A new builder is made for each call, and Build takes the seven connection values from
        // params.ApiParameters in this fixed order; the caller owns the returned API and disposes
        // it.
        QuaviTia.Payroll.API.PayrollApiBuilder apiBuilder = QuaviTia.Payroll.API.PayrollApiBuilder.CreateBuilder();
        return apiBuilder.Build(@params.ApiParameters.AccountNumber, @params.ApiParameters.CompanyId, @params.ApiParameters.PayrollMdbPath, @params.ApiParameters.PayrollUsername, @params.ApiParameters.PayrollUserPassword, @params.ApiParameters.SecureMdwPath, @params.ApiParameters.SerialNumber);
    }

    private QuaviTia.Payroll.Management.API.Interfaces.IPayrollManagementApi GetManagementApi(QuaviTia.Payroll.Management.API.Interfaces.IManagementApiParameters @params)
    {
        // Application.Current is the one WPF Application of this domain; when none exists yet, one
        // is created here.
        Application app = Application.Current;

        string APP_RESOURCE_KEY = "PayrollAPIModule.Key";
        string nameSpace = "Sage50cloudPayroll";

        if (app == null)
        {
            app = new Application();
            // OnExplicitShutdown keeps the created Application from shutting down when its last
            // window closes, so later dialogs in the same process can still use it.
            app.ShutdownMode = System.Windows.ShutdownMode.OnExplicitShutdown;
        }

        // Add the application namespace for settings to the cache if it does not already exist
        if (!app.Resources.Contains(APP_RESOURCE_KEY))
        {
            // Contains guards the Add because adding a key that already exists in a
            // ResourceDictionary throws; repeated calls therefore store the value only once.
            app.Resources.Add(APP_RESOURCE_KEY, nameSpace);
        }

        GC.KeepAlive(this);
        // The management API is constructed directly from params with no builder; callers release
        // it through DisposeManagementApi.
        return new QuaviTia.Payroll.Management.API.PayrollManagementApi(@params);
    }

    /// <summary>
    /// Checks to see if the user process has an registered endpoints for wage verification
    /// </summary>
    private void CheckWVAuthServiceRegistration(IUIParameters @params, QuaviTia.Payroll.API.IPayrollApi api, int customerType, bool consentGive, int parent)
    {
        // Acts only when an API is supplied and consentGive is true; it then reads a token from
        // the auth service controller and, when the token equals String.Empty, opens the
        // manage-existing-consent dialog on the shared module and disposes the module afterwards.
        if (api != null)
        {
            if (consentGive)
            {
                IntPtr wndparentPtr;
                string returnBuffer = String.Empty;
                // GetToken is called outside any try, so an exception from it propagates to this
                // method's caller; only the dialog call below is guarded.
                if (api.GetController<QuaviTia.Payroll.WageVerification.Presentation.IAuthServiceController>().GetToken().Data == returnBuffer)
                {
                    var module = GetModule();
                    if (module != null)
                    {
                        try
                        {
                            wndparentPtr = new IntPtr(parent);
                            module.WageVerificationManageExistingConsent(@params, customerType, wndparentPtr);
                        }
                        catch (Exception ex)
                        {
                            ManagedExceptionHelper.CaptureException(ex);
                        }
                        finally
                        {
                            DisposeApiModule();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Disposes of the API.
    /// </summary>
    private void DisposeApi(QuaviTia.Payroll.API.IPayrollApi api)
    {
        if (api != null) ((IDisposable)api).Dispose();
        GC.KeepAlive(this);
    }

    private void DisposeManagementApi(QuaviTia.Payroll.Management.API.Interfaces.IPayrollManagementApi api)
    {
        // DisposeApi above casts straight to IDisposable, whereas this checks with is first and
        // skips an API that does not implement it.
        if (api != null && api is IDisposable) ((IDisposable)api).Dispose();
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Disposes of the API module and clears it.
    /// </summary>
    private void DisposeApiModule()
    {
        // Reads the field once into a local so the null check and Dispose act on the same
        // instance.
        var m = m_ptrModule;
        if (m != null) ((IDisposable)m).Dispose();
        // Clearing the field after disposal is what makes GetModule create a new module next time
        // instead of returning a disposed one.
        m_ptrModule = null;
    }

    protected virtual void Dispose(bool disposing)
    {
        // Only the module is released, and only on the explicit Dispose path.
        if (disposing == true)
            this.DisposeManaged();
    }

    private void DisposeManaged()
    {
        DisposeApiModule();
    }

    public void Dispose()
    {
        Dispose(true);
        // SuppressFinalize tells the runtime that no finalizer run is needed once Dispose has
        // released the module.
        GC.SuppressFinalize(this);
        GC.KeepAlive(this);
    }
}
