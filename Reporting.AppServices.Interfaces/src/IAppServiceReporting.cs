/*
 * Combines the SDK service, event, locking, validation, profiling and configuration contracts into
 * one disposable reporting service that exposes two operation groups.
 */
using SDK.API.Interfaces;
using System;
using System.ComponentModel;

namespace Reporting.AppServices.Interfaces
{
	[Description("Reporting Module")]
	public interface IAppServiceReporting :
		IAppService,
		IServiceEvents,
		IPessimisticLock,
		IDTOValidation,
		IProfiling,
		IConfiguration,
		IDisposable
	{
		IReportingOperations ReportingOperations { get; }
		ICorrespondenceOperations CorrespondenceOperations { get; }
	}
}
