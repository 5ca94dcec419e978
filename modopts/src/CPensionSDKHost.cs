using System;
using System.Linq;
using System.Threading;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using PensionProviders.AppServices.Interfaces;

/// <summary>
/// The connection to the AE Service from an external application. This service is the
/// only interface between an external software solution and Autoenrolment (AE). The services 
/// should be called from your software to perform specific AE related tasks, eg: assesment of
/// an employee.
/// 
/// An instance of this class should be created and called initialised by each connection. 
/// </summary>
class CPensionSDKHost
{
    /// <summary>
    /// Shared lock object that any caller may take. Nothing in this file takes it.
    /// </summary>
    public static Object ms_lockObj = new Object();

    /// <summary>
    /// Set by RegisterEvents. It stays null until a handler is registered, and ProgressEvent does
    /// nothing while it is null.
    /// </summary>
    private IGenericEventHandler m_eventHandler;

    //AE Services
    private IAppServiceAE m_AeService;

    //Providers Services
    private IAppServiceProviders m_ProvidersService;

    /// <summary>
    /// Services are not fetched here. They are created on first use by GetAEService or
    /// GetProviderService, so building the host never fails even when no company is loaded.
    /// </summary>
    public CPensionSDKHost()
    {
        m_AeService = null;
        m_ProvidersService = null;
    }

    /// <summary>
    /// Assess an employee for AE. The employee must already be in the Payroll Co ref in the
    /// parameter. This is one of the most pertinant methods you will have to use. 
    /// </summary>
    /// <param name="iEmpRef">The Employee Id (EmpRef)</param>
    /// <returns>
    /// A boolean indicating whether the employee 
    /// status has been modified or not. 
    /// 
    /// NOTE: Assessment of an Employee should normally be performed prior to requesting 
    /// individual information regarding that employee. You should also use this parameter BEFORE
    /// calling a payroll interface in order to import pension contributions.
    ///</returns>
    public Boolean AssessEmployee(Int32 iEmpRef)
    {
        // A null service means no AE service could be obtained. Every public method then falls
        // back to a fixed default instead of throwing.
        if (GetAEService(true) != null)
        {
            IResult<AssessmentDTO> oResult = GetAEService(true).AssessmentOperations.AssessEmployee(CommandOperation.Modify, new Int32[] {iEmpRef});
            if (oResult.Data != null)
            {
                // True when at least one assessment record was changed. For example, one employee
                // whose status moved gives Count 1, so this returns true.
                Boolean bReturn = oResult.Data.Modified.Count > 0;
                // Keeps this instance reachable until the result is computed, so it cannot be
                // collected while a native caller still holds it. The same call closes every
                // public method.
                GC.KeepAlive(this);
                return bReturn;
            }
        }
        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Method to test whether system setup has been done.
    /// When this returns true, all we know is that a pension has been 
    /// created
    /// </summary>
    public Boolean AreSettingsEntered()
    {
        // Both a default pension scheme and a TPR staging date must exist for setup to count as
        // entered. A missing service gives false.
        Boolean bReturn = true;
        //if there is no defaul pension scheme, then the answer is always false
        if (GetAEService(false)!= null)
        {
            bReturn =  GetAEService(false).SettingsOperations.GetDefaultPensionScheme().Data != null
                    && GetAEService(false).SettingsOperations.GetTPRStagingDate().Data.HasValue == true;
        }
        else
        {
            bReturn = false;
        }
        GC.KeepAlive(this);
        return bReturn;
    }

    /// <summary>
    /// Method to test whether the user has to complete the Do-You-Need-To-Redo-Assessment page or not
    /// </summary>
    public Boolean BypassPostStagingDateSetup()
    {
        if (GetAEService(false) != null)
        {
            // The service gives no answer without a loaded company, so the fallback below returns
            // false, meaning the page is not bypassed.
            Boolean bReturn = GetAEService(false).SettingsOperations.BypassPostStagingDateSetup().Data;
            GC.KeepAlive(this);
            return bReturn;
        }
        else
        {
            GC.KeepAlive(this);
            return false;
        }
    }

    /// <summary>
    /// Method to release all services, because of method definintion
    /// the clean up will happen when the object is destroyed, but because we have a persisted
    /// reference to the object in c++, it needs to be destroyed. 
    /// </summary>
    public void ReleaseService()
    {
        // Each service is disposed and set to null, so calling this twice is harmless. A later
        // call to any method fetches a fresh service.
        if (m_AeService != null)
        {
            m_AeService.Dispose();
            m_AeService = null;
        }

        if (m_ProvidersService != null)
        {
            m_ProvidersService.Dispose();
            m_ProvidersService = null;
        }
    }

    /// <summary>
    /// Return the TPR StagingDate
    /// </summary>
    /// <returns>The TPR Staging Date</returns>
    public DateTime GetTPRStagingDate()
    {
        // A missing service or an unset date both give DateTime.MinValue. Callers must treat
        // MinValue as "no date".
        DateTime? oReturn = null;
        if (GetAEService(false) != null)
        {
            oReturn = GetAEService(false).SettingsOperations.GetTPRStagingDate().Data;
            if (oReturn.HasValue)
            {
                DateTime dtTest = oReturn.Value;
                GC.KeepAlive(this);
                return dtTest;
            }
        }
        GC.KeepAlive(this);
        return DateTime.MinValue;
    }

    /// <summary>
    /// This method will set the TPR Staging Date in the DB - Will turn off the value 
    /// already in the DB from the setting page. 
    /// </summary>
    /// <param name="newDate">A date that will be used to set the new TPR Staging DAte.</param>
    public void SetTPRStagingDate(DateTime newDate)
    {
        if (GetAEService(false) != null)
        {
            // With no service the new date is silently dropped, and the caller gets no sign of it.
            GetAEService(false).SettingsOperations.SetTPRStagingDate(CommandOperation.Modify, newDate);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Method to test whether the StagingDate is locked or not. 
    /// </summary>
    public Boolean IsTPRStagingDateLocked()
    {
        if (GetAEService(false) != null)
        {
            // The service answer only comes from LockTprStagingDate.
            Boolean bReturn = GetAEService(false).SettingsOperations.LockTprStagingDate().Data;
            GC.KeepAlive(this);
            return bReturn;
        }
        else
        {
            GC.KeepAlive(this);
            // With no service the date reports as locked, so callers will not try to edit a value
            // that cannot be saved.
            return true;
        }
    }

    ///<summary>
    /// Retrieves the enrolment type of the employee for the latest enrolment with a specific scheme 
    /// (or as close as there is to a latest enrolment).
    /// </summary>
    ///<param name="iEmpRef">Employee reference</param>
    ///<param name="iSchemeRef">Scheme reference</param>
    /// <returns>The relationship between employee & scheme. -1 if this relationship doesn’t exist or isn’t determinable </returns>
    public Int32 EmployeeEnrolmentType(Int32 iEmpRef, Int32 iSchemeRef)
    {
        if (GetAEService(true) != null)
        {
            // The -1 fallback below only covers a missing service. Any other value comes straight
            // from the service.
            Int32 iReturn = GetAEService(true).EmployeeOperations.GetEmployeeLatestEnrolmentType(iEmpRef, iSchemeRef).Data;
            GC.KeepAlive(this);
            return iReturn;
        }
        GC.KeepAlive(this);
        return -1;
    }

    /// <summary>
    /// Return the ActiveMembershipAchieved date
    /// </summary>
    /// <returns>The ActiveMembershipAchieved date</returns>
    public DateTime GetActiveMembershipAchieved()
    {
        // Returns DateTime.MinValue when there is no service or no stored value.
        DateTime? oReturn = null;
        if (GetAEService(false) != null)
        {
            oReturn = GetAEService(false).SettingsOperations.GetTPRStagingDate().Data;
            if (oReturn.HasValue)
            {
                DateTime dtTest = oReturn.Value;
                GC.KeepAlive(this);
                return dtTest;
            }
        }

        GC.KeepAlive(this);
        return DateTime.MinValue;
    }

    /// <summary>
    /// This method will set the ActiveMembershipAchieved in the DB.
    /// </summary>
    /// <param name="newDate">A date that will be used to set the new ActiveMembershipAchieved</param>
    /// <param name="employeeRef">employee ref</param>
    /// <param name="pensionScheme">pension scheme ref</param>
    public void SetActiveMembershipAchieved(DateTime newDate, int employeeRef, int pensionScheme)
    {
        if (GetAEService(true) != null)
        {
            // Uses the delayed lookup, so each call pauses about 100 ms before the write.
            GetAEService(true).EmployeeOperations.SetActiveMembershipAchieved(CommandOperation.Modify, newDate, employeeRef, pensionScheme);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// This method will check if the pension scheme is used in pension module.
    /// </summary>
    public Boolean IsSchemeUsedInPensionModule(Int32 schemeRef)
    {
        if (GetAEService(true) != null)
        {
            // The answer comes from IsAutoEnrollmentPensionScheme for the given scheme ref.
            Boolean bReturn = GetAEService(true).PensionSchemeOperations.IsAutoEnrollmentPensionScheme(schemeRef).Data;
            GC.KeepAlive(this);
            return bReturn;
        }

        GC.KeepAlive(this);
        return false;
    }
    /// <summary>
    /// Method to get the post staging date values. AllDone and the wizard state
    /// </summary>
    public unsafe void GetPSDSDetails(Boolean* allDone, Boolean* wizardInUse)
    {
        // With no service, neither pointer is written, so the caller's existing values stay as
        // they were.
        if (GetAEService(true) != null)
        {
            PostStagingDateDetailsDTO details = new PostStagingDateDetailsDTO();
            details = GetAEService(true).SettingsOperations.GetPostStagingDateDetails().Data;
            *allDone = details.AllDone;

            // A wizard counts as in use whenever any wizard state is stored, whatever that state
            // holds.
            if (details.WizardState != null)
            {
                *wizardInUse = true;
            }
            else
            {
                *wizardInUse = false;
            }
        }
        GC.KeepAlive(this);
    }


    /// <summary>
    /// Method to set the PSDS post staging date values. AllDone 
    /// </summary>
    public void SetPSDSAllDone(Boolean allDone)
    {
        if (GetAEService(true) != null)
        {
            PostStagingDateDetailsDTO details = new PostStagingDateDetailsDTO();
            // The stored details are read first and only AllDone is changed, so the wizard state
            // and other fields are written back unchanged.
            details = GetAEService(true).SettingsOperations.GetPostStagingDateDetails().Data;
            details.AllDone = allDone;

            GetAEService(true).SettingsOperations.SetPostStagingDateDetails(CommandOperation.Modify, details);
        }
        GC.KeepAlive(this);
    }


    /// <summary>
    /// Checks if PDX is set up or not
    /// </summary>
    public Boolean IsPDXSetup()
    {
        // With no provider service, data exchange reports as not set up.
        if (GetProviderService(true) != null)
        {
            bool settings = GetProviderService(true).SettingsOperations.IsDataServicesConfigured().Data;
            GC.KeepAlive(this);
            return settings;
        }

        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Call the GetProviderService.ImportOperations.IsImportDataAvailable operation to
    /// check whether import data/confirmations are available to import.
    /// </summary>
    public Boolean IsPDXImportAvailable()
    {
        if (GetProviderService(true) != null)
        {
            // Returns false when the provider service cannot be obtained.
            bool bImportAvailable = GetProviderService(true).ImportOperations.IsImportDataAvailable().Data;
            GC.KeepAlive(this);
            return bImportAvailable;
        }

        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Retrieves the saved cyclical reenrolment date from the cyclical reenrolment details
    /// </summary>
    /// <returns>The cyclical reenrolment date</returns>
    public DateTime GetCyclicalDate()
    {
        // When there is no service this gets an empty, newly built DTO rather than null. That
        // normally sends the method to the MinValue fallback.
        CyclicalReEnrolmentDetailsDTO oCryclicalEnrolmentDetails = GetCyclicalDetails();
        if (oCryclicalEnrolmentDetails != null)
        {
            DateTime? oReturn = null;
            // An unset cyclical date gives DateTime.MinValue, the same as having no service.
            if (oCryclicalEnrolmentDetails.CyclicalDate != null)
            {
                {
                    oReturn = oCryclicalEnrolmentDetails.CyclicalDate;
                    DateTime dtTest = oReturn.Value;
                    GC.KeepAlive(this);
                    return dtTest;
                }
            }
        }
        GC.KeepAlive(this);
        return DateTime.MinValue;
    }

    /// <summary>
    /// This method will save the cyclical reenrolment date in the DB ( using the cyclical reenrolment details structure)
    /// </summary>
    /// <param name="newDate">A date that will be used to save the new cyclical reenrolment date</param>
    public void SetCyclicalDate(DateTime newDate)
    {
        if (GetAEService(false) != null)
        {
            // Read, change, write: only CyclicalDate is replaced, and the other fields saved back
            // are the ones just read.
            CyclicalReEnrolmentDetailsDTO CryclicalEnrolmentDetails = GetAEService(true).CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data;
            DateTime? modDate = newDate;
            CryclicalEnrolmentDetails.CyclicalDate = modDate;
            GetAEService(false).CyclicalReEnrolmentOperations.SaveExistingCyclicalEnrolmentDetails(CommandOperation.Modify, CryclicalEnrolmentDetails);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Method to test whether the cyclical start date is locked or not. 
    /// </summary>
    /// <returns>A boolean value with confirmation of whether the cyclical start date is locked or not</returns>
    public Boolean IsCyclicalDateLocked()
    {
        if (GetAEService(false) != null)
        {
            // The cyclical date counts as locked once its settings are confirmed.
            Boolean bReturn = GetAEService(true).CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data.SettingsConfirmed;
            GC.KeepAlive(this);
            return bReturn;
        }

        GC.KeepAlive(this);
        return false;
    }

    /// <summary>
    /// Method to get the cyclical window start and end dates. 
    /// </summary>
    /// <param name="dtStart">The reference to the date containing the window start</param>
    /// <param name="dtEnd">The reference to the date containing the window end</param>
    /// <returns>A boolean value indicating whether the window dates have been saved or not</returns>
    public Boolean GetCyclicalWindowStartAndEndDates(ref DateTime? dtStart, ref DateTime? dtEnd)
    {

        // Returns true whenever a service exists, even if both window dates are null. The dates
        // themselves tell whether anything was saved.
        if (GetAEService(false) != null)
        {
            CyclicalReEnrolmentDetailsDTO CryclicalEnrolmentDetails = GetAEService(true).CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data;
            // Both ref values are overwritten, possibly with null. With no service they are left
            // as passed in.
            dtStart = CryclicalEnrolmentDetails.WindowStart;
            dtEnd = CryclicalEnrolmentDetails.WindowEnd;
            GC.KeepAlive(this);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Method to get the cyclical declaration of compliance. 
    /// </summary>
    /// <param name="dtDeclaration">The reference to the date containing the declaration of compliance</param>
    /// <returns>A boolean value indicating whether the declaration of compliance date has been saved or not</returns>
    public Boolean GetCyclicalDeclarationOfCompliance(ref DateTime? dtDeclaration)
    {
        if (GetAEService(false) != null)
        {
            // The declaration of compliance date comes from CRPeriodEnd.
            DateTime? declarationOfCompliance = GetAEService(true).CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data.CRPeriodEnd;
            // The value may be null even though the method returns true.
            dtDeclaration = declarationOfCompliance;
            GC.KeepAlive(this);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Registers the progress events handler.
    /// </summary>
    /// <param name="eventHandler">The event handler.</param>
    public void RegisterEvents(IGenericEventHandler eventHandler)
    {
        if (GetAEService(false) != null)
        {
            // The subscription is bound to this instance, so progress events from the service
            // reach ProgressEvent for as long as the service keeps it.
            Action<ProgressEventDTO> progressEvent = new Action<ProgressEventDTO>(this.ProgressEvent);
            // The handler is stored only when a service exists. With no service, registering has
            // no effect.
            m_eventHandler = eventHandler;
            GetAEService(false).Events.Subscribe<ProgressEventDTO>(progressEvent); 
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Handler for a progress event response received from the service
    /// </summary>
    /// <param name="args">The args.</param>
    public void ProgressEvent(ProgressEventDTO args)
    {
        if (m_eventHandler != null)
        {
            // Forwards the service's progress DTO unchanged to the registered handler.
            m_eventHandler.RaiseEvent(args);
        }
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Event for Cancelling current all AutoEnrolment operations on the service
    /// </summary>
    public void RaiseCancelEvent()
    {
        // Publishing CancelEventDTO on the service's event bus asks running AE operations to stop.
        IEventBus oEventBus = GetAEService(false).Events;
        CancelEventDTO oCancelEvent = new CancelEventDTO();
        oEventBus.Publish<CancelEventDTO>(oCancelEvent);
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Retrieves from the AE service the latest cyclical reenrolment details
    /// </summary>
    private CyclicalReEnrolmentDetailsDTO GetCyclicalDetails()
    {
        // Starts from an empty DTO so that a missing service gives a non-null result.
        CyclicalReEnrolmentDetailsDTO CryclicalEnrolmentDetails = new CyclicalReEnrolmentDetailsDTO();
        if (GetAEService(true) != null)
        {
            CryclicalEnrolmentDetails = GetAEService(true).CyclicalReEnrolmentOperations.GetCyclicalReEnrolmentDetails().Data;
        }
        GC.KeepAlive(this);
        return CryclicalEnrolmentDetails;
    }

    //Pension Service methods

    /// <summary>
    /// Returns a reference to the AE service, if there is a company 
    /// loaded, otherwise returns null.
    /// </summary>
    /// <returns>The service</returns>
    private IAppServiceAE GetAEService(Boolean delay)
    {
        if (m_AeService == null)
        {
            // A SecurityException while getting the service is swallowed and the field stays null.
            // The next call tries again.
            try
            {
                PayrollSDK.CPayrollSDKHost host = new PayrollSDK.CPayrollSDKHost();
                m_AeService = host.GetService<IAppServiceAE>();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        // Passing true adds a 100 ms pause on every call, even when the service is already cached.
        // A method that calls this twice with true waits about 200 ms.
        if (delay == true)
        {
            //For the initial pages we delay on each call to enable
            //a progress dialgu screen to update before returning.
            Thread.Sleep(100);
        }
        GC.KeepAlive(this);
        return m_AeService;
    }

    /// <summary>
    /// Returns a reference to the provider management service, if there is a company 
    /// loaded, otherwise returns null.
    /// </summary>
    /// <returns>The service</returns>
    private IAppServiceProviders GetProviderService(Boolean delay)
    {
        // Fetched once on first use and cached until ReleaseService. A SecurityException leaves
        // the field null so a later call can try again.
        if (m_ProvidersService == null)
        {
            try
            {
                PayrollSDK.CPayrollSDKHost host = new PayrollSDK.CPayrollSDKHost();
                m_ProvidersService = host.GetService<IAppServiceProviders>();
            }
            catch (System.Security.SecurityException)
            {
            }
        }

        // The same 100 ms pause per call as in GetAEService when delay is true.
        if (delay == true)
        {
            //For the initial pages we delay on each call to enable
            //a progress dialogue screen to update before returning.
            Thread.Sleep(100);
        }
        GC.KeepAlive(this);
        return m_ProvidersService;
    }
};
