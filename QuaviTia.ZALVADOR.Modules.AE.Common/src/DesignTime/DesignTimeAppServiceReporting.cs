/*
 * Implements the reporting application service for design time around one
 * DesignTimeReportingOperations object. ReportingOperations is the only member that returns
 * normally; every other member, including Dispose and the CorrespondenceOperations and Events
 * getters, throws NotImplementedException.
 */
using System;
using System.Collections.Generic;
using Reporting.AppServices.Interfaces;
using SDK.API.Interfaces;

namespace AECommon.DesignTime
{
    public class DesignTimeAppServiceReporting : IAppServiceReporting
    {
        /// <summary>
        /// Created when the service is constructed rather than on first read, so every read of
        /// ReportingOperations returns this one object. Each call on that object still throws
        /// NotImplementedException, since all of DesignTimeReportingOperations's members do.
        /// </summary>
        private DesignTimeReportingOperations _dtrpo = new DesignTimeReportingOperations();

        public IReportingOperations ReportingOperations { get { return _dtrpo; } }
        /// <summary>
        /// Expression-bodied getters throw as soon as the property is read, not when a member of
        /// the result is used.
        /// </summary>
        public ICorrespondenceOperations CorrespondenceOperations => throw new NotImplementedException();

        public IEventBus Events => throw new NotImplementedException();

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

        public ICollection<IDtoDescriptor> DtoDescriptors()
        {
            throw new NotImplementedException();
        }

        public ICollection<string> DtoNames()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The four GetValidators overloads differ in whether the DTO is named by a string or by a
        /// type parameter and in whether instance data is passed; all of them throw before using
        /// their arguments.
        /// </summary>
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
        /// Unlike DesignTimeAppServiceAE.Dispose, this throws, so disposing the service, explicitly
        /// or at the end of a using block, raises NotImplementedException.
        /// </summary>
        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public void Startup()
        {
            throw new NotImplementedException();
        }

        public IValidationCollection CreateLog()
        {
            throw new NotImplementedException();
        }
    }
}
