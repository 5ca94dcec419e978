using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using PensionProviders.AppServices.Persistence;
using PensionProviders.AppServices.MockData;
using PensionProviders.AppServices.Providers;
using PensionProviders.AppServices.Providers.Json;
using PensionProviders.AppServices.Providers.Request_Commands;
using PensionProviders.DomainServices;
using PensionProviders.DomainServices.Interfaces.DataProxies;
using PensionProviders.DomainServices.Projections;
using SDK.API.Interfaces;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using PensionContributionType = SDK.API.Interfaces.Enumerations.PensionContributionType;
using DomainContributionType = SDK.DomainServices.Interfaces.PensionContributionType;
using ApiPensionTypes = SDK.API.Interfaces.Enumerations.PensionTypes;
using Common.Services;
using Newtonsoft.Json.Serialization;



namespace PensionProviders.AppServices
{
    public partial class AppServiceProviders : BaseAppServices, IAppServiceProviders
    {
        #region Mock data
        /// <summary>
        /// Builds five mock qualifying schemes, each with 3 employee and 3 employer percentage
        /// contributions. Only the first one is linked to a synced scheme, and only if one matched.
        /// </summary>
        public IResult<ICollection<PDXSchemeDTO>> GenerateMockPensionSchemes(ImportDTO dto)
        {
            var result = new Result<ICollection<PDXSchemeDTO>>
            {
                Data = new List<PDXSchemeDTO>()
            };

            var pensionSchemes = ProviderServicesDataProxy.GetCompany().Navigation.SchemesToUpdate().ToList();

            ICollection<SyncedSchemes> syncedSchemes;

            using (var repository = Persister(result.Validation))
            {
                syncedSchemes = repository.DataProxy.GetSyncedSchemes();
            }

            var matchedSchemes = new List<Tuple<string, PensionScheme>>();

            foreach (var syncedScheme in syncedSchemes)
            {
                // Walks backwards so that RemoveAt does not shift the indices still to be visited.
                for (int i = pensionSchemes.Count - 1; i >= 0; i--)
                {
                    // Matching is by PensionReference. A payroll scheme can be removed only once,
                    // but one synced reference can collect several payroll schemes.
                    if (pensionSchemes[i].TypedUID.PensionReference == syncedScheme.PensionReference)
                    {
                        // Collect any that are synced
                        matchedSchemes.Add(new Tuple<string, PensionScheme>(syncedScheme.PensionUID, pensionSchemes[i]));
                        // Remove any that are synced so you can just loop through pension schemes
                        pensionSchemes.RemoveAt(i);
                    }
                }
            }

            // 1 Should be synced with MasterFile - Qualifying scheme with the same reference as the one in the pension schemes

            PDXSchemeDTO pdxSchemeDTO1 = new PDXSchemeDTO
            {
                Provider = dto.Provider
            };

            // Takes the first match in synced-scheme order; when nothing matched, PensionUID stays
            // unset.
            var match = matchedSchemes.FirstOrDefault();

            if (match != null)
            {
                pdxSchemeDTO1.PensionUID = match.Item1;
            }
            pdxSchemeDTO1.EmployeeContribution = 3;
            pdxSchemeDTO1.EmployerContribution = 3;
            pdxSchemeDTO1.IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage;
            pdxSchemeDTO1.IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage;
            pdxSchemeDTO1.QualifyingScheme = true;
            result.Data.Add(pdxSchemeDTO1);

            PDXSchemeDTO pdxSchemeDTO2 = new PDXSchemeDTO
            {
                Provider = dto.Provider,
                EmployeeContribution = 3,
                EmployerContribution = 3,
                IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage,
                IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage,
                QualifyingScheme = true
            };
            result.Data.Add(pdxSchemeDTO2);

            PDXSchemeDTO pdxSchemeDTO3 = new PDXSchemeDTO
            {
                Provider = dto.Provider,
                EmployeeContribution = 3,
                EmployerContribution = 3,
                IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage,
                IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage,
                QualifyingScheme = true
            };
            result.Data.Add(pdxSchemeDTO3);

            PDXSchemeDTO pdxSchemeDTO4 = new PDXSchemeDTO
            {
                Provider = dto.Provider,
                EmployeeContribution = 3,
                EmployerContribution = 3,
                IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage,
                IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage,
                QualifyingScheme = true
            };
            result.Data.Add(pdxSchemeDTO4);

            PDXSchemeDTO pdxSchemeDTO5 = new PDXSchemeDTO
            {
                Provider = dto.Provider,
                EmployeeContribution = 3,
                EmployerContribution = 3,
                IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Percentage,
                IsEmployerDeductionPercentageOrAmount = PensionContributionType.Percentage,
                QualifyingScheme = true
            };
            result.Data.Add(pdxSchemeDTO5);
            return result;
        }

        /// <summary>
        /// Issues one delete request per export event that is still in progress. The failures of
        /// each command are collected in result.Validation rather than stopping the loop.
        /// </summary>
        public IResult DeleteInProgressRequests(DriveInfoDTO dto)
        {
            var result = new Result<ICollection<ExportStatusDTO>>();
            using (var repository = Persister(result.Validation))
            {
                var inProgressExports = repository.DataProxy.GetAnyInProgressExportEvents();
                foreach (var exportEvent in inProgressExports)
                {
                    var command = new DeleteRequestCommand(result.Validation, Token, dto.AccessToken, dto.DatasetID, exportEvent.Folder, exportEvent.Provider, exportEvent.RequestID.ToString(), RuntimeSettings.Instance.serviceurl, Profiler);
                    command.Execute();
                }
            }
            return result;
        }

        public IResult<ICollection<PDXImportSummaryDTO>> GenerateImportMockData()
        {
            return MockFactory.BuildImportStatus();
        }

        public IResult<ICollection<ExportStatusDTO>> GenerateExportStatusMockData()
        {
            return MockFactory.BuildExportStatus();
        }

        public IResult<PreviewResultDTO> GeneratePreviewMockData()
        {
            var jsonStream = string.Empty;

            // jsonStream receives the raw mock file text. It is returned even when the file does
            // not map to an ExportResponse.
            var result = MockData<ExportResponse>("payroll_validation.json", out jsonStream);

            if (result != null)
            {
                var preview = new Result<PreviewResultDTO>()
                {
                    Data = DTOMapper.MapJson<ExportResponse, PreviewResultDTO>(result)
                };
                preview.Data.Json = jsonStream;
                return preview;
            }

            return new Result<PreviewResultDTO>
            {
                Data = new PreviewResultDTO { Json = jsonStream }
            };
        }

        public IResult AddMockJsonToLogManager(string provider)
        {
            var result = new Result();

            // Nothing is logged when the mock import file yields no data.
            var jsonImport = MockData<Providers.Json.JsonImport>("ImportResult.json");
            if (jsonImport != null)
            {
                using (var json = Persister(result.Validation))
                {
                    LogUpdateAdditionalDataItems(result.Validation, provider, jsonImport, json);
                }
            }

            return result;
        }
        #endregion

        #region Data source

        public IResult DecryptDataSource()
        {
            var result = new Result();

            // Passes null as the last argument, for both decrypting and encrypting the database at
            // Token.DatabasePath.
            SQLiteRepository.Decrypt(Token.DatabasePath, result.Validation, null);

            return result;
        }

        public IResult EncryptDataSource()
        {
            var result = new Result();

            SQLiteRepository.Encrypt(Token.DatabasePath, result.Validation, null);

            return result;
        }

        public IResult<string> GetDataSourcePath()
        {
            var result = new Result<string>();

            using (var repository = Persister(result.Validation))
            {
                result.Data = repository.Repository.DataSourcePath;
            }

            return result;
        }

        public IResult<string> GetDatasetId()
        {
            var result = new Result<string>();

            var guid = GetDatasetId(result.Validation);

            // An empty Guid is reported as no data (Data stays null) rather than as a zero Guid
            // string.
            if (guid != Guid.Empty)
            {
                result.Data = guid.ToString();
            }

            return result;
        }

        public IResult<string> ResetDatasetId()
        {
            var result = new Result<string>();

            var guid = ResetDatasetId(result.Validation);

            if (guid != Guid.Empty)
            {
                result.Data = guid.ToString();
            }

            return result;
        }

        public IResult<string> SetDatasetId(Guid guid)
        {
            var result = new Result<string>();

            // Resets to the supplied Guid; the returned id, not the argument, is what gets
            // reported.
            var resetGuid = ResetDatasetId(result.Validation, guid);

            if (resetGuid != Guid.Empty)
            {
                result.Data = resetGuid.ToString();
            }

            return result;
        }

        public IResult Upgrade()
        {
            var result = new Result();

            Upgrade(result.Validation);

            return result;
        }

        #endregion
        #region Payroll data

#if PAYROLL_CALLOUT
        // Left out of the build: nothing calls it, and the payroll call-out model it fills
        // (ExportResponse.PAYROLL_EMPLOYEES, PENSION_SCHEMES and ServiceToken, the Employee and
        // PensionScheme converters, FileStreamFactory, GZipHelper) stands in no folder.
        /// <summary>
        /// Builds the payroll export JSON for the response into an in-memory stream. The synced
        /// schemes are copied into the response before serialising. Failures in the serialising
        /// step are logged through Profiler and not rethrown, so the caller can get back null or a
        /// partly written stream.
        /// </summary>
        private Stream GetPayrollData(IValidationCollection log, ExportResponse response, string provider, bool compress = false, string filename = "")
        {
            Stream json = null;

            Transaction.Query(log, (scope) =>
            {
                using (var repository = Persister(log))
                {
                    #region Pension Scheme details

                    // Synced schemes go through PDXSchemeDTO before becoming PensionScheme, so the
                    // export carries the mapped shape rather than the stored rows.
                    var schemeDtos = DTOMapper.MapList<QuaviTia.ZALVADOR.Modules.Common.Services.SyncedSchemes, PDXSchemeDTO>(repository.DataProxy.GetSyncedSchemes());
                    if (schemeDtos != null)
                    {
                        response.PENSION_SCHEMES = DTOMapper.MapList<PDXSchemeDTO, PensionScheme>(schemeDtos.ToList());
                    }

                    #endregion

                    // Runs while the repository is still open, before serialisation, so the
                    // defaults it sets are part of the JSON written below.
                    repository.DataProxy.SetPayrollCallOutDefaultsInRuntimeSettings(response);
                }

                try
                {
                    var serializer = new JsonSerializer { NullValueHandling = NullValueHandling.Ignore, ContractResolver = new CamelCasePropertyNamesContractResolver() };

                    // The scheme converter is registered only when there is at least one scheme. A
                    // null list and an empty list are treated the same.
                    if ((response.PENSION_SCHEMES?.Count ?? 0) > 0)
                    {
                        var convertScheme = new PensionSchemeConverter(response.PENSION_SCHEMES);
                        serializer.Converters.Add(convertScheme);
                    }

                    // The employee converter is registered only when at least one employee is
                    // present.
                    if ((response.PAYROLL_EMPLOYEES?.Employees?.Count ?? 0) > 0)
                    {
                        var convertEmployee = new EmployeeConverter();
                        serializer.Converters.Add(convertEmployee);
                    }

                    json = new MemoryStream();
                    using (var writer = new StreamWriter(json, new UTF8Encoding(), 4096, true))
                    using (var jsonWriter = new JsonTextWriter(writer) { Formatting = RuntimeSettings.Instance.PrettyPrintPayrollJson ? Formatting.Indented : Formatting.None })
                    {
                        serializer.Serialize(jsonWriter, response);
                    }

                    // Rewinds the stream so that both the gzip copy and the caller read from the
                    // start. The StreamWriter above is created with leaveOpen true, so disposing
                    // it flushes the JSON without closing this MemoryStream.
                    json.Position = 0;

                    // **** save file if its not a database ****
                    if (compress && !(string.IsNullOrEmpty(filename) || response.ServiceToken.DatabasePath.Commit))
                    {
                        // The compressed copy is written to disk only when compress is set, a
                        // filename is given and DatabasePath.Commit is false. In every other case
                        // the JSON exists only in memory.
                        using (var saveStream = FileStreamFactory.Create(filename, FileAccess.Write))
                        {
                            GZipHelper.Compress(json, saveStream);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Profiler.LogError(ex);
                }
            });


            return json;
        }
#endif

        #endregion

        #region PAQB-271 helper functions

        /// <summary>
        /// Returns the qualifying earnings in the auto-enrolment band that covers processDate. It
        /// returns 0 when there are no bands or none covers that date. When more than one band
        /// covers the date, the first in collection order wins.
        /// </summary>
        private double GetTotalQualEarningsBelowAEThreshold(ICollection<AutoEnrolmentBand> aeBands, EmployeePaymentPeriod paymentPeriod, short? holidayPeriod, double? currentEarnings, double? advEarnings, DateTime processDate)
        {
            double qualEarningsBelowAE = 0;

            if (aeBands != null)
            {
                var currentAEBand = aeBands.Where(a => a.ValidFrom() <= processDate && a.EndOfTaxYear() >= processDate).FirstOrDefault();

                if (currentAEBand != null)
                {
                    // The local names are crossed: threshUpper holds the lower threshold and
                    // threshLower holds the upper one. They are then passed in crossed order as
                    // well, so CalculateQualEarningWithinThreshold receives the upper threshold as
                    // upperThreshold and the lower as lowerThreshold. Both swaps have to stay
                    // together.
                    var threshUpper = currentAEBand.GetQualifingEarningsLowerThreshold(paymentPeriod);
                    var threshLower = currentAEBand.GetQualifingEarningsUpperThreshold(paymentPeriod);

                    // A null holidayPeriod or null earnings count as zero here.
                    qualEarningsBelowAE = CalculateQualEarningWithinThreshold(threshLower, threshUpper, currentEarnings.GetValueOrDefault(), holidayPeriod.GetValueOrDefault());

                    // Advance earnings are added only when there is a holiday period; otherwise
                    // they are ignored. Both amounts use the same pro-rated thresholds.
                    if (holidayPeriod > 0)
                    {
                        qualEarningsBelowAE += CalculateQualEarningWithinThreshold(threshLower, threshUpper, advEarnings.GetValueOrDefault(), holidayPeriod.GetValueOrDefault());
                    }
                }
            }

            return qualEarningsBelowAE;
        }

        /// <summary>
        /// Clamps earnings into the band between lowerThreshold and upperThreshold. Example with
        /// lower 100 and upper 1000: earnings of 1200 give 900, 400 give 300, and 50 give 0.
        /// </summary>
        private double CalculateQualEarningWithinThreshold(double upperThreshold, double lowerThreshold, double earnings, short holidayPeriod)
        {
            // With a holiday period of 2, those thresholds become 200 and 2000 before the clamp is
            // applied.
            if (holidayPeriod > 0) //If holiday pay, calc pro rata thresholds
            {
                upperThreshold = upperThreshold * holidayPeriod;
                lowerThreshold = lowerThreshold * holidayPeriod;
            }

            if (earnings > upperThreshold)
            {
                return upperThreshold - lowerThreshold;
            }

            if (earnings < lowerThreshold)
            {
                return 0;
            }

            return earnings - lowerThreshold;
        }

        #endregion

        #region Sync Pension Schemes
        public IResult<ICollection<PDXSchemeDTO>> GetSyncedPDXSchemes()
        {
            var result = new Result<ICollection<PDXSchemeDTO>>
            {
                Data = new List<PDXSchemeDTO>(),
            };

            Transaction.Query(result.Validation, scope =>
            {
                var pensionSchemes = ProviderServicesDataProxy.GetCompany().Navigation.SchemesToUpdate();

                ICollection<SyncedSchemes> syncedSchemes;

                using (var repository = Persister(result.Validation))
                {
                    syncedSchemes = repository.DataProxy.GetSyncedSchemes();
                }


                // Each synced scheme is joined to a payroll scheme by PensionReference. The
                // payroll-side fields (description, qualifying flags, salary sacrifice, type) are
                // read from that match.
                foreach (var scheme in syncedSchemes)
                {
                    var pensionScheme = pensionSchemes.FirstOrDefault(p => p.PensionReference == scheme.PensionReference);

                    result.Data.Add(new PDXSchemeDTO()
                    {
                        PensionUID = scheme.PensionUID,
                        PensionReference = scheme.PensionReference,
                        PensionDescription = scheme.Description,
                        PayrollPensionDescription = pensionScheme.PensionDescription,
                        Provider = scheme.Provider,
                        ProvidersReference = scheme.ProviderReference,
                        Primary = scheme.Primary,
                        EmployeeContribution = scheme.EmployeeContrib,
                        IsEmployeeDeductionPercentageOrAmount = EnumMapper.Map<DomainContributionType, PensionContributionType>(scheme.EmployeeContribType),
                        EmployerContribution = scheme.EmployerContrib,
                        IsEmployerDeductionPercentageOrAmount = EnumMapper.Map<DomainContributionType, PensionContributionType>(scheme.EmployerContribType),
                        QualifyingScheme = pensionScheme.QualifyingScheme,
                        UseQualifyingEarnings = pensionScheme.UseQualifyingEarnings,
                        SalarySacrifice = pensionScheme.SalarySacrifice,
                        PensionType = EnumMapper.Map<PensionTypes, ApiPensionTypes>(pensionScheme.PensionType)
                    });
                }
            });

            return result;
        }

        /// <summary>
        /// Runs two separate transactions. The first updates the payroll schemes and the PDX scheme
        /// rows through the unit of work; the second updates the local synced-scheme store. The
        /// second runs only if the first lambda reached its end, so a failure in the first leaves
        /// the local store untouched.
        /// </summary>
        public IResult UpdateSyncedPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos, MatchedPDXSchemesDTO matchedSchemesDto)
        {

            var result = new Result();
            bool mdbUpdated = false;


            Transaction.Command(operation, result.Validation, scope =>
            {
                var unitOfWork = State.UnitOfWork;

                using (var sqlRepository = Persister(result.Validation))
                {
                    var company = ProviderServicesDataProxy.GetCompany();
                    var pensionSchemes = company.Navigation.SchemesToUpdate();
                    var mdbPDXSchemes = company.Navigation.PDXPensionSchemes();

                    foreach (var schemeDto in schemeDtos)
                    {
                        var mdbPDXScheme = mdbPDXSchemes.FirstOrDefault(s => s.PensionUID == schemeDto.PensionUID);

                        // Only primary entries push description and contributions onto the
                        // matching payroll scheme, which is found by PensionReference.
                        if (schemeDto.Primary)
                        {
                            var pensionScheme = pensionSchemes.FirstOrDefault(s => s.PensionReference == schemeDto.PensionReference);
                            if (pensionScheme != null)
                            {
                                pensionScheme.PensionDescription = schemeDto.PensionDescription;
                                pensionScheme.EmployeePercentageOrAmountToDeduct = schemeDto.EmployeeContribution;
                                pensionScheme.EmployerPercentageOrAmountToDeduct = schemeDto.EmployerContribution;


                                // When a PDX scheme row already exists, only the description and
                                // contribution values are copied. Type, qualifying flags, salary
                                // sacrifice, deduction kinds and provider are taken from the DTO
                                // only for a scheme being linked for the first time.
                                if (mdbPDXScheme == null)
                                {
                                    // Use data from PDX when we are not jsut updating pension description
                                    pensionScheme.PensionType = EnumMapper.Map<ApiPensionTypes, PensionTypes>(schemeDto.PensionType);
                                    pensionScheme.UseQualifyingEarnings = schemeDto.UseQualifyingEarnings;
                                    pensionScheme.QualifyingScheme = schemeDto.QualifyingScheme;
                                    pensionScheme.SalarySacrifice = schemeDto.SalarySacrifice;
                                    pensionScheme.IsEmployeeDeductionPercentageOrAmount = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployeeDeductionPercentageOrAmount);
                                    pensionScheme.IsEmployerDeductionPercentageOrAmount = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployerDeductionPercentageOrAmount);

                                    pensionScheme.Provider = schemeDto.Provider;
                                }

                                unitOfWork.Update(pensionScheme);
                            }
                        }

                        // A primary entry with no PDX row gets one added. An existing row whose
                        // entry is no longer primary is deleted. A primary entry with an existing
                        // row is left as it is.
                        if (mdbPDXScheme == null && schemeDto.Primary)
                        {
                            mdbPDXScheme = DTOMapper.Map<PDXScheme, PDXSchemeDTO>(schemeDto);
                            unitOfWork.Add(mdbPDXScheme);
                        }
                        else if (mdbPDXScheme != null && !schemeDto.Primary)
                        {
                            unitOfWork.Delete(mdbPDXScheme);
                        }
                    }
                }

                // Set only when the lambda completes; it gates the second transaction.
                mdbUpdated = true;

                scope.Completed();
            });

            if (mdbUpdated)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    using (var sqlRepository = Persister(result.Validation))
                    {
                        var syncedSchemes = sqlRepository.DataProxy.GetSyncedSchemes();

                        foreach (var schemeDto in schemeDtos)
                        {
                            var syncedScheme = syncedSchemes.FirstOrDefault(s => s.PensionUID == schemeDto.PensionUID);
                            if (syncedScheme == null)
                            {
                                // New synced rows store the provider in lower case.
                                // PensionReference.Value requires the DTO to carry a reference.
                                syncedScheme = new SyncedSchemes()
                                {
                                    Provider = schemeDto.Provider.ToLower(),
                                    ProviderReference = schemeDto.ProvidersReference,
                                    PensionReference = schemeDto.PensionReference.Value,
                                    PensionUID = schemeDto.PensionUID,
                                    Description = schemeDto.PensionDescription,
                                    EmployeeContrib = schemeDto.EmployeeContribution,
                                    EmployeeContribType = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployeeDeductionPercentageOrAmount),
                                    EmployerContrib = schemeDto.EmployerContribution,
                                    EmployerContribType = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployerDeductionPercentageOrAmount),
                                    Primary = schemeDto.Primary
                                };
                                sqlRepository.Repository.AddOrUpdate(syncedScheme);
                            }
                            else
                            {
                                // Existing synced rows keep their provider and references; only
                                // the description, contributions and primary flag are refreshed.
                                syncedScheme.Description = schemeDto.PensionDescription;
                                syncedScheme.EmployeeContrib = schemeDto.EmployeeContribution;
                                syncedScheme.EmployeeContribType = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployeeDeductionPercentageOrAmount);
                                syncedScheme.EmployerContrib = schemeDto.EmployerContribution;
                                syncedScheme.EmployerContribType = EnumMapper.Map<PensionContributionType, DomainContributionType>(schemeDto.IsEmployerDeductionPercentageOrAmount);
                                syncedScheme.Primary = schemeDto.Primary;
                                sqlRepository.Repository.AddOrUpdate(syncedScheme);
                            }
                        }
                    }

                    // Provider reference updates run inside the second transaction, after the
                    // synced rows have been written, and only when a matched-schemes DTO is
                    // supplied.
                    if (matchedSchemesDto != null)
                    {
                        UpdateProviderRefIfSchemeRef(result.Validation, matchedSchemesDto.NewProvidersReference);
                        UpdateProviderRefIfPDXRefDiffers(result.Validation, matchedSchemesDto.PreviousProvidersReference, matchedSchemesDto.NewProvidersReference);
                    }

                    scope.Completed();
                });
            }



            return result;
        }

        /// <summary>
        /// Unlinks the schemes in two steps, in the same order as the update: it deletes the PDX
        /// scheme rows first, then the matching synced rows in the local store. UIDs with no row
        /// are skipped in both steps.
        /// </summary>
        public IResult RemoveSyncOnPDXSchemes(CommandOperation operation, ICollection<PDXSchemeDTO> schemeDtos)
        {
            var result = new Result();

            bool mdbUpdated = false;

            Transaction.Command(operation, result.Validation, scope =>
            {
                var unitOfWork = State.UnitOfWork;

                using (var sqlRepository = Persister(result.Validation))
                {
                    var mdbPDXSchemes = ProviderServicesDataProxy.GetCompany().Navigation.PDXPensionSchemes();

                    foreach (var schemeDto in schemeDtos)
                    {
                        var mdbPDXScheme = mdbPDXSchemes.FirstOrDefault(s => s.PensionUID == schemeDto.PensionUID);
                        if (mdbPDXScheme != null)
                        {
                            unitOfWork.Delete(mdbPDXScheme);
                        }
                    }
                }

                mdbUpdated = true;

                scope.Completed();
            });

            if (mdbUpdated)
            {
                Transaction.Command(operation, result.Validation, scope =>
                {
                    var unitOfWork = State.UnitOfWork;

                    using (var sqlRepository = Persister(result.Validation))
                    {
                        var syncedSchemes = sqlRepository.DataProxy.GetSyncedSchemes();

                        foreach (var schemeDto in schemeDtos)
                        {
                            var syncedScheme = syncedSchemes.FirstOrDefault(s => s.PensionUID == schemeDto.PensionUID);
                            if (syncedScheme != null)
                            {
                                sqlRepository.Repository.Delete(syncedScheme);
                            }
                        }

                        // Completion is called inside the using block, so the scope completes
                        // before the repository is disposed.
                        scope.Completed();
                    }
                });
            }



            return result;
        }

        #endregion
    }
}
