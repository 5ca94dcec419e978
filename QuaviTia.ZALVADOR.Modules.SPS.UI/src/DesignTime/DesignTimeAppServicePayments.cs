/*
 * Provides a design-time IAppServicePayments whose six operation properties hand out sample
 * implementations from this namespace. Each property creates its implementation on the first read
 * and stores it in a field, so every later read on the same instance returns that object, along
 * with any state it holds. That sharing matters for DesignTimeEmployeeOperations, which gets
 * PayeeOperations through the service container and rewrites a list on it. Other callers see the
 * change only while they receive the same cached payee object.
 */
using System;
using System.Collections.Generic;
using SDK.API.Interfaces;
using Payments.AppServices.Interfaces;

namespace SPS.UI.DesignTime
{
    public class DesignTimeAppServicePayments : IAppServicePayments
    {
        /// <summary>
        /// Each of these stays null until its matching property is first read, and nothing else
        /// assigns them, so the first read fixes which instance callers share.
        /// </summary>
        private ISettingsOperations _settingsOperations;
        private IPayeeOperations _payeeOperations;
        private IDatasetOperations _datasetOperations;
        private IPaymentOperations _paymentOperations;
        private IEmployeeOperations _employeeOperations;
        private IRefreshOperations _refreshOperations;

        public IDatasetOperations DatasetOperations
        {
            get
            {
                if (_datasetOperations == null)
                    _datasetOperations = new DesignTimeDatasetOperations();

                return _datasetOperations;
            }
        }

        /// <summary>
        /// DesignTimeEmployeeOperations casts this object to DesignTimePayeeOperations when it
        /// resolves the service from the container. Because the object is created once, the
        /// employee side's edits to its reconciled list remain visible here.
        /// </summary>
        public IPayeeOperations PayeeOperations
        {
            get
            {
                if (_payeeOperations == null)
                    _payeeOperations = new DesignTimePayeeOperations();

                return _payeeOperations;
            }
        }

        public ISettingsOperations SettingsOperations
        {
            get
            {
                if (_settingsOperations == null)
                    _settingsOperations = new DesignTimeSettingsOperations();

                return _settingsOperations;
            }
        }

        public IPaymentOperations PaymentOperations 
        {
            get
            {
                if (_paymentOperations == null)
                    _paymentOperations = new DesignTimePaymentOperations();

                return _paymentOperations;
            }
        }

        /// <summary>
        /// The employee operations created here resolve IAppServicePayments from the container in
        /// their field initializer, so the first read of this property needs the container to be
        /// able to supply that service.
        /// </summary>
        public IEmployeeOperations EmployeeOperations
        {
            get
            {
                if (_employeeOperations == null)
                    _employeeOperations = new DesignTimeEmployeeOperations();
                return _employeeOperations;
            }
        }

        public IRefreshOperations RefreshOperations
        {
            get
            {
                if(_refreshOperations == null)
                    _refreshOperations = new DesignTimeRefreshOperations();

                return _refreshOperations;
            }
        }

        public void Startup()
        {
            throw new NotImplementedException();
        }

        public IValidationCollection CreateLog()
        {
            throw new NotImplementedException();
        }

        public IEventBus Events
        {
            get { throw new NotImplementedException(); }
        }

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

        public T Template<T>() where T : class,IDTO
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

        public void Dispose()
        {
            throw new NotImplementedException();
        }
    }
}
