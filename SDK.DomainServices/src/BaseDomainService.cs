/*
 * Base class for domain services. It holds an injected IState and service locator, logs validation
 * results through State.Logger, checks for cancellation and reports progress to subscribers.
 * Initialise must run before Log or Cancelled, because both read State without a null check.
 */
using SDK.CrossCutting;
using SDK.DomainServices.Interfaces;

namespace SDK.DomainServices
{
	public abstract class BaseDomainService : IDomainService
	{
		public delegate void OperationProgress(BaseDomainService.ProgressDescriptor descriptor);

		protected BaseDomainService()
		{
		}

		public void Initialise(IState state)
		{
			State = state;
		}

		public void SetServiceLocator(IDomainServiceLocator serviceLocator)
		{
			ServiceLocator = serviceLocator;
		}

		public IState State { get; set; }

		public IDomainServiceLocator ServiceLocator { get; private set; } 

		public void Log(IValidationResult result)
		{
			State.Logger.Log(result);
		}

		public virtual void Dispose()
		{
		}

		#region Cancel support
		/// <summary>
		/// Consumes any pending cancel request. PopCancelRequest resets the flag, so a second call
		/// returns false unless another request was pushed in between, and each cancel it detects
		/// logs one information result.
		/// </summary>
		protected bool Cancelled()
		{
			if (State.Operation.PopCancelRequest())
			{
				State.Logger.Log(new ValidationResult("Operation Cancelled", null, null) { ResultType = ValidationResultType.Information });
				return true;
			}

			return false;
		}
		#endregion

		#region Progress Event Support

		public class ProgressDescriptor
		{
			public int Progress { get; set; }
			public int Total { get; set; }
			public string OperationDescription { get; set; }
			public string EventDescription { get; set; }
		}

		public event OperationProgress OperationProgressEvent;

		protected void RaiseProgressionEvent(int progress, int total, string operationDescription, string eventDescription)
		{
			// With no subscribers the progress report is dropped and never built.
			if (OperationProgressEvent != null)
			{
				OperationProgressEvent.Invoke(new ProgressDescriptor()
				{
					Progress = progress,
					Total = total,
					EventDescription = eventDescription,
					OperationDescription = operationDescription
				});
			}
		}
		#endregion
	}
}
