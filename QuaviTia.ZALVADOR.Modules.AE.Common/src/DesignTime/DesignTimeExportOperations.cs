/*
 * Returns canned export results for the export service contract. GetPendingExports,
 * GetProcessedExports and Export each create one EmployeeExportResult on first use, keep it in
 * their own field, and return that same object on every later call. Pending and export results are
 * built with false, and processed results with true. Preview returns a single result created
 * together with the instance. Most update methods return a new DesignTimeResult and store nothing.
 */
using System;
using System.Collections.Generic;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.DesignTime
{
    public class DesignTimeExportOperations : IExportOperations
    {
        /// <summary>
        /// Each of these three caches is filled only by its own method. So Export and
        /// GetPendingExports return different objects, even though both are built with false.
        /// </summary>
        private IEmployeeExportResult _pendingExports;
        private IEmployeeExportResult _processedExports;
        private IEmployeeExportResult _result;
        /// <summary>
        /// Created eagerly with the instance, so every Preview call gets this same object.
        /// </summary>
        private ExportPreviewResult _exportResult = new ExportPreviewResult();

        /// <summary>
        /// The operation and provider are ignored, so every provider gets the same pending result
        /// object once it exists.
        /// </summary>
        public IEmployeeExportResult GetPendingExports(CommandOperation operation, ProviderDTO provider)
        {
            if (_pendingExports == null)
            {
                _pendingExports = new EmployeeExportResult(false);
            }
            return _pendingExports;
        }

        /// <summary>
        /// Same caching pattern as the pending query, but the result is built with true and kept in
        /// a separate field.
        /// </summary>
        public IEmployeeExportResult GetProcessedExports(CommandOperation operation, ProviderDTO provider)
        {
            if (_processedExports == null)
            {
                _processedExports = new EmployeeExportResult(true);
            }
            return _processedExports;
        }

        /// <summary>
        /// The provider and the includeHistorical flag have no effect on what is returned.
        /// </summary>
        public IEmployeeExportPreviewResult Preview(CommandOperation operation, ProviderDTO provider, bool includeHistorical)
        {
            return _exportResult;
        }

        public IResult UpdateAdditionalDataItems(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<KeyValuePair<string, string>> additionalData)
        {
            return null;
        }

        /// <summary>
        /// The worker-group tuples are not read or stored, so any sequence, empty or not, gives a
        /// new empty result.
        /// </summary>
        public IResult UpdateLastKnownWorkerGroups(CommandOperation operation, string providerName, IEnumerable<Tuple<string, DateTime?, string, string>> lastKnownSettings)
        {
            return new DesignTimeResult();
        }

        public IResult ResetPayValueAEStatus(ICollection<EmployeeAEStatusChangedDTO> employeesAEStatus)
        {
            throw new NotImplementedException();
        }

        public event EventHandler<RowProcessedEventArgs> RowExported;

        public IResult SetExportItemStatusAccepted(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            throw new NotImplementedException();
        }

        public IResult SetExportItemStatusRejected(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            throw new NotImplementedException();
        }

        public IResult UndoExportItemStatus(CommandOperation operation, ProviderDTO providerDTO, IEnumerable<int> exportIds)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(
            AEProvider provider)
        {
            throw new NotImplementedException();
        }

        public IResult<ICollection<EmployeeAEStatusChangedDTO>> ChangePayValueAEStatus(ICollection<HillValleyEmployeeDTO> employees)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The employees, provider and includeHistorical flag are ignored. Any collection passed
        /// gets the same cached result object back.
        /// </summary>
        public IEmployeeExportResult Export(CommandOperation operation, ProviderDTO provider, IEnumerable<EmployeeDTO> employees, bool includeHistorical)
        {
            if (_result == null)
            {
                _result = new EmployeeExportResult(false);
            }
            return _result;
        }

        /// <summary>
        /// Returns a new result on each call. The key, value and newValue are not stored anywhere,
        /// so nothing later reflects them.
        /// </summary>
        public IResult AddOrUpdateAdditionalDataItem(CommandOperation operation,
                                                     ProviderDTO providerDTO,
                                                     string key,
                                                     string value,
                                                     string newValue = "")
        {
            return new DesignTimeResult();
        }

        public IResult RemoveAddtionalDataItem(CommandOperation operation,
                                               ProviderDTO providerDTO,
                                               string key,
                                               string value)
        {
            return new DesignTimeResult();
        }

        public IResult UpdateAdditionalDataItems(CommandOperation operation,
                                                 ProviderDTO providerDTO,
                                                 IEnumerable<Tuple<string, string>> additionalData)
        {
            return new DesignTimeResult();
        }

        /// <summary>
        /// Data is never assigned here, unlike the queries that wrap a new list.
        /// </summary>
        public IResult<ICollection<HillValleyEmployeeDTO>> GetEmployeesWithProviderScheme(string provider)
        {
            return new DesignTimeResult<ICollection<HillValleyEmployeeDTO>>();
        }
    }

}
