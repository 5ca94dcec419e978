using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using GDPR.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace GDPR.UI.DesignTime
{
    /// <summary>
    /// Design Time version of the GDPR app service for UI testing
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class DesignTimeGDPRAppService : IGDPRAppService
    {
        /// <summary>
        /// Null until EmployeeOperations is first read, after which it holds the single instance.
        /// </summary>
        private IEmployeeOperations _employeeOperations;
		public IEmployeeOperations EmployeeOperations
        {
            get
            {
                // Created on first read and reused afterwards. Every read returns the same object,
                // so state it keeps, such as the stored data check identifier, carries over
                // between calls.
                return _employeeOperations ?? (_employeeOperations = new DesignTimeEmployeeOperations());
            }
        }

	    #region NotImplemented

        /// <summary>
        /// Lock, Status and Unlock all throw, so client locking is not available at design time.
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
        /// throw, so DTO metadata and validation cannot be exercised through this stub.
        /// </summary>
        public ICollection<IDtoDescriptor> DtoDescriptors()
        {
            throw new NotImplementedException();
        }

        public ICollection<string> DtoNames()
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>() where T : IDTO
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators(string dtoName, IDTO data)
        {
            throw new NotImplementedException();
        }

        public ICollection<IPropertyValidator> GetValidators<T>(T data) where T : IDTO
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
        /// Disposing does nothing here, so the stub can be disposed without throwing, unlike
        /// DesignTimeAppServiceReporting.
        /// </summary>
        public void Dispose()
        {
		}

        /// <summary>
        /// EnableProfiling, DisableProfiling, SetProfileVerbose, Caching and MultiThreaded all
        /// throw rather than changing any setting.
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

        /// <summary>
        /// There is no event bus behind this stub, so reading Events throws.
        /// </summary>
        public IEventBus Events {
            get {throw new NotImplementedException();}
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
        /// Startup throws, so this stub is for screens that use the service without starting it.
        /// </summary>
        public void Startup()
        {
            throw new NotImplementedException();
        }

	    /// <summary>
	    /// No validation log exists here, so CreateLog throws.
	    /// </summary>
	    public IValidationCollection CreateLog()
	    {
		    throw new NotImplementedException();
	    }

        #endregion
	}
}
