using System;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using EnumMapper = SDK.AppServices.Mappers.EnumMapper;

namespace Autoenrolment.AppServices
{
    public partial class AppServiceAE : BaseAppServices,
        IAppServiceAE,
        ICompanySetupOperations,
        ICorrespondenceOperations,
        IPhasingOperations,
        ICyclicalReEnrolmentOperations,
        IExportOperations,
        IHillValleyWorkflowOperations,
        IImportOperations,
        IJsonImportOperations,
        IPaymentOperations,
        IAssessmentOperations,
        IPensionSchemeOperations,
        IEmployeeOperations,
        IAccessRightsOperations,
        IOptInOperations,
        IOptOutOperations,
        IPostponementOperations,
        IRollbackOperations,
        ISettingsOperations
    {
        /// <summary>
        ///   EventHandler for the OperationProgress, subscribe to this to handle progress events.
        /// </summary>
        /// <param name="descriptor"> Contains details about the progress. </param>
        public delegate void OperationProgress(ProgressDescriptor descriptor);

        /// <summary>
        ///   This event is raised as the certain appservice operations progress.
        /// </summary>
        public event OperationProgress OperationProgressEvent;

        /// <summary>
        ///   Creates a ProgressDescriptor and sends it to subscribed methods.
        /// </summary>
        /// <param name="progress"> Current number. </param>
        /// <param name="total"> Total number. </param>
        /// <param name="operationDescription"> Description of the operation (Publish Correspondence). </param>
        /// <param name="eventDescription"> Description of the event that just occured (Employee n processed). </param>
        protected void RaiseProgressionEvent(int progress, int total, string operationDescription, string eventDescription)
        {
            // An event with no subscribers is null; raising it without this check would throw
            // NullReferenceException.
            if (OperationProgressEvent != null)
            {
                // Progress and total are passed through unchanged. AssessEmployees sends a
                // zero-based count before each increment, so its last event shows total minus one.
                OperationProgressEvent(new ProgressDescriptor
                                           {
                                               Progress = progress,
                                               Total = total,
                                               EventDescription = eventDescription,
                                               OperationDescription = operationDescription
                                           });
            }
        }
    }
}
