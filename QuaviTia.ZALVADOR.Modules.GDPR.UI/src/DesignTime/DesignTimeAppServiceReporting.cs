using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    /// <summary>
    /// Design Time version of the Reporting app service for UI testing
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DesignTimeAppServiceReporting : IAppServiceReporting
    {
        #region DesignTimeReportingOperations

        /// <summary>
        /// Created together with the service and never replaced, so every read of
        /// ReportingOperations returns this same object.
        /// </summary>
        private readonly DesignTimeReportingOperations _dtrpo = new DesignTimeReportingOperations();
        public IReportingOperations ReportingOperations
        {
            get { return _dtrpo; }
        }

        /// <summary>
        /// Correspondence is not stubbed, so any screen that reads this property fails at design
        /// time.
        /// </summary>
        public ICorrespondenceOperations CorrespondenceOperations
        {
            get { throw new NotImplementedException(); }
        }

        #endregion

        #region NotImplemented

        /// <summary>
        /// There is no event bus, so code that subscribes to Events cannot run against this stub.
        /// </summary>
        public IEventBus Events
        {
            get {throw new NotImplementedException();}
        }

        #endregion

        #region NotImplemented

        /// <summary>
        /// Lock, Status and Unlock all throw, so nothing can take or release client locks through
        /// this stub.
        /// </summary>
        public ILockResult[] Lock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Status(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        public ILockResult[] Unlock(params IClientIdentifier[] identifier)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// DtoDescriptors, DtoNames, every GetValidators overload and both Template overloads
        /// throw, so DTO metadata and validation are unavailable at design time.
        /// </summary>
        public ICollection<IDtoDescriptor> DtoDescriptors()
        {
            throw new NotImplementedException();
        }

        public ICollection<string> DtoNames()
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>() where T : IDTO
        {
            throw new NotImplementedException();
        }

        public object Template(string dtoName)
        {
            throw new NotImplementedException();
        }

        public T Template<T>() where T : class, IDTO
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The profiling switches, Caching and MultiThreaded all throw rather than returning a
        /// result.
        /// </summary>
        public void DisableProfiling(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public void EnableProfiling(CommandOperation operation)
        {
            throw new NotImplementedException();
        }

        public void SetProfileVerbose(CommandOperation operation, bool value)
        {
            throw new NotImplementedException();
        }

        public IResult Caching(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        public IResult MultiThreaded(CommandOperation operation, bool enabled)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Throws instead of doing nothing, so this stub must not be disposed.
        /// </summary>
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        #endregion

        /// <summary>
        /// Startup throws, so this stub can only be used where the service is never started.
        /// </summary>
        public void Startup()
        {
            throw new NotImplementedException();
        }

	    /// <summary>
	    /// There is no validation log to create, so CreateLog throws.
	    /// </summary>
	    public IValidationCollection CreateLog()
	    {
		    throw new NotImplementedException();
	    }
	}
}
