/*
 * Turns pension provider data, import validation errors and opt-out events into service DTOs and
 * events, and moves imported files into an archive subfolder. Pension scheme changes, date
 * lookups, assessments, legislation details and notifications each run inside a base.Transaction
 * call, which gathers failures into the result's Validation collection. Those operations load the
 * company through AEServicesDataProxy.GetCompany. Commands call scope.Completed after their
 * unit-of-work change. The notification query first counts pending exports across all providers
 * and passes that number to the notification service.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.CustomEntities;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;


namespace Autoenrolment.AppServices
{
	using SDK.API.Interfaces;
	using SDK.AppServices;
	using SDK.AppServices.Mappers;
	using SDK.CrossCutting;
	using SDK.DataProvision.Interfaces;
	using SDK.DomainServices;
	using SDK.DomainServices.Interfaces;

	/// <summary>
	///     App Service which implements AutoEnrolment operations
	/// </summary>
	public partial class AppServiceAE : BaseAppServices, IAppServiceAE
	{
		#region Import/Export

		/// <summary>
		/// Maps provider data (item1: provider, item2: additional data).
		/// </summary>
		/// <param name="providers"></param>
		protected List<ProviderDTO> MapProviderData(IEnumerable<ProviderData> providers)
		{
			// A new list is built on each call, so an empty providers sequence gives an empty
			// list.
			var providerDTOs = new List<ProviderDTO>();
			foreach (var item in providers)
			{
				// Each ProviderData item is converted to a tuple: Item1 is the provider and Item2
				// is the extra key-value data that is passed straight through as
				// AdditionalDataItems.
				var providerData = (Tuple<IProvider, List<KeyValuePair<string, string>>>)item;
				var provider = providerData.Item1;
				var dataAdditional = providerData.Item2;
				// SupportedImports is a lazy Select, so EnumMapper.Map runs only when a consumer
				// enumerates it. ExportFolderPath is the same _dataProvisionFolderPath value for
				// every provider.
				var providerDTO = new ProviderDTO
				{
					Name = provider.ProviderName, 
					SupportsImportFileNameIdentification = provider.SupportsImportFileNameIdentification, 
					SupportedImports = provider.SupportedImportTypes().Select(EnumMapper.Map<SDK.DataProvision.Interfaces.ImportType, SDK.API.Interfaces.Enumerations.ImportType>), 
					Logo = provider.ProviderLogoImage, 
					WebSiteUrl = provider.ProviderWebsiteUrl,
					UploadUrl = provider.ProviderUploadUrl,
					AdditionalDataItems = dataAdditional,
					SupportedFeatures = provider.SupportedFeatures, 
					ExportFolderPath = _dataProvisionFolderPath
				};
				providerDTOs.Add(providerDTO);
			}

			return providerDTOs;
		}

		/// <summary>
		/// Called when [opt out processed].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="Autoenrolment.AppServices.Interfaces.OptOutProcessedEventArgs" /> instance containing the event data.</param>
		private void OptOutOperations_OptOutProcessed(object sender, OptOutProcessedEventArgs e)
		{
			// The grid row is identified by the employee's name and alternative unique id, and its
			// Action is always PensionOptOuts, whatever the operation.
			var row = new RowInfoDTO()
			{
				Name = e.DTO.EmployeeName,
				AlternativeUniqueId = e.DTO.EmployeeAlternativeUniqueId,
				Action = SDK.API.Interfaces.Enumerations.ImportType.PensionOptOuts
			};
			// Published event indicates a row in the grid has been updated
			if (e.Operation == CommandOperation.Write)
			{
				// Both branches send RowProcessedAction.RowImported with the same row and e.Total;
				// only the event raised differs. Write raises RowProcessed and any other operation
				// raises RowImported. The null check skips raising when nothing is subscribed.
				if (this.RowProcessed != null)
				{
					this.RowProcessed(this, new RowProcessedEventArgs(RowProcessedAction.RowImported, row, e.Total));
				}
			}
			else
			{
				if (this.RowImported != null)
				{
					this.RowImported(this, new RowProcessedEventArgs(RowProcessedAction.RowImported, row, e.Total));
				}
			}
		}

		/// <summary>
		/// Maps the import validation results.
		/// </summary>
		/// <param name="importResult">The import result.</param>
		/// <param name="result">The result.</param>
		private void MapValidationResults(IImportResult importResult, EmployeeImportResult result)
		{
			// Each validation error's Location is read as a payroll id and becomes one
			// EmployeeValidationResult, so the output has one entry per error.
			foreach (var validationResult in importResult.ValidationResults.Errors)
			{
				var payrollId = validationResult.Location;
				if (!string.IsNullOrEmpty(payrollId))
				{
					IEmployee employee = null;
					// The lookup runs as a transaction query with result.Validation as its sink,
					// and it assigns the captured employee variable from inside the lambda. If no
					// match is found, employee stays null.
					base.Transaction.Query(result.Validation, (scope)=>
						{
							var company = AEServicesDataProxy.GetCompany();
							employee = company.Navigation.Employee(payrollId);
						});
					if (employee != null)
					{
						// A known employee is reported as "Forename Surname", with their NI
						// number, the reference from TypedUID and the error text. The import type
						// is mapped from the data-provision enum to the API enum.
						result.Validation.Add(new EmployeeValidationResult(employee.Forename + " " + employee.Surname, employee.NINumber, employee.TypedUID.Reference.ToString(), validationResult.Description, EnumMapper.Map<SDK.DataProvision.Interfaces.ImportType, SDK.API.Interfaces.Enumerations.ImportType>(importResult.ImportType)));
					}
					else
					{
						// When the payroll id matches no employee, the payroll id goes into a
						// label and the NI number and reference are both "N/A".
						result.Validation.Add(new EmployeeValidationResult(string.Format("Employee with Payroll Id '{0}'", payrollId), "N/A", "N/A", validationResult.Description, EnumMapper.Map<SDK.DataProvision.Interfaces.ImportType, SDK.API.Interfaces.Enumerations.ImportType>(importResult.ImportType)));
					}
				}
				else
				{
						// An empty or null Location gives the same placeholder with an empty id,
						// as string.Format renders null as empty: "Employee with Payroll Id ''".
						result.Validation.Add(new EmployeeValidationResult(string.Format("Employee with Payroll Id '{0}'", payrollId), "N/A", "N/A", validationResult.Description, EnumMapper.Map<SDK.DataProvision.Interfaces.ImportType, SDK.API.Interfaces.Enumerations.ImportType>(importResult.ImportType)));
				}
			}
		}
		
		/// <summary>
		/// Archives the processed folder.
		/// </summary>
		/// <param name="files">The files.</param>
		/// <param name="folderPath">The folder path.</param>
		private void ArchiveProcessedFolder(IList<ImportFileInfo> files, string folderPath)
		{
			//move the files to the archive folder
			System.IO.DirectoryInfo folderInfo = new System.IO.DirectoryInfo(folderPath);

			// Nothing is moved when the folder does not exist or files is null.
			if (folderInfo != null && folderInfo.Exists && files != null)
			{
				// The archive folder is a subfolder of folderPath named by _archiveFolderName. It
				// is created if needed before any move.
				string archiveFolderPath = System.IO.Path.Combine(folderPath, _archiveFolderName);

				if (!System.IO.Directory.Exists(archiveFolderPath))
				{
					System.IO.Directory.CreateDirectory(archiveFolderPath);
				}

				foreach (var file in files)
				{
					// Each file is moved on its own, and any exception is swallowed. A file that
					// is missing or whose name already exists in the archive is left where it is,
					// and the remaining files are still processed.
					try
					{
						System.IO.FileInfo existingFile = new System.IO.FileInfo(file.FilePath);
						if (existingFile != null)
						{
							// The file keeps its name but goes to the archive under folderPath,
							// even if file.FilePath points to another directory.
							var newFilePath = System.IO.Path.Combine(archiveFolderPath, existingFile.Name);
							System.IO.File.Move(existingFile.FullName, newFilePath);
						}
					}
					catch { }
				}
			}
		}

		/// <summary>
		/// Archives the processed file.
		/// </summary>
		/// <param name="filename">The filename.</param>
		private void ArchiveProcessedFile(string filename)
		{
			System.IO.FileInfo file = new System.IO.FileInfo(filename);

			if (file.Exists)
			{
				string archivedFilePath = System.IO.Path.Combine(file.DirectoryName, _archiveFolderName);

				if (!System.IO.Directory.Exists(archivedFilePath))
				{
					System.IO.Directory.CreateDirectory(archivedFilePath);
				}

				System.IO.File.Move(filename, System.IO.Path.Combine(archivedFilePath, file.Name));
			}
		}

		/// <summary>
		/// Returns the FileType from the specified file's extension.
		/// </summary>
		/// <param name="fileName">The file name.</param>
		private FileType FileTypeFromExtension(string fileName)
		{
			// The extension is the text after the last dot, lower-cased. So "pay.2024.CSV" gives
			// "csv", which maps to CSV. A name with no dot, such as "README", is compared as a
			// whole and gives Unknown. A null fileName throws.
			switch (fileName.Split('.').LastOrDefault().ToLower())
			{
				case "csv":
					return FileType.CSV;
				case "xml":
					return FileType.XML;
				default:
					return FileType.Unknown;
			}
		}
		#endregion


		/// <summary>
		/// Updates the pension scheme.
		/// </summary>
		/// <param name="operation">The operation.</param>
		/// <param name="dto">The DTO.</param>
		public IResult UpdatePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto)
		{
			// The returned result carries only validation messages from the transaction, not the
			// updated scheme.
			var result = new Result();
			base.Transaction.Command(operation, result.Validation, scope =>
			{
				var unitOfWork = base.State.UnitOfWork;
				// The whole DTO is mapped onto a PensionScheme projection and passed to Update.
				// scope.Completed is then called to mark the command as finished.
				var projection = base.DTOMapper.Map<PensionScheme, DataServicesPensionSchemeDTO>(dto);
				unitOfWork.Update(projection);
				scope.Completed();
			});
			return result;
		}

		/// <summary>
		/// Creates a scheme from the DTO's description, type, contribution values, provider fields
		/// and salary sacrifice flag only.
		/// </summary>
		public IResult CreatePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto)
		{
			var result = new Result();
			base.Transaction.Command(operation, result.Validation, scope =>
				{
					var unitOfWork = base.State.UnitOfWork;
					// Several settings are fixed rather than read from the DTO: the scheme is
					// qualifying, uses qualifying earnings, has no employer or employee relief,
					// and treats both deductions as amounts.
					var projection = new PensionScheme(base.State)
					{
						PensionDescription = dto.PensionDescription,
						PensionType = EnumMapper.Map<SDK.API.Interfaces.Enumerations.PensionTypes, SDK.DomainServices.Interfaces.PensionTypes>(dto.PensionType),
						EmployeePercentageOrAmountToDeduct = dto.EmployeePercentageOrAmountToDeduct,
						EmployerPercentageOrAmountToDeduct = dto.EmployerPercentageOrAmountToDeduct,
						QualifyingScheme = true,
						UseQualifyingEarnings = true,
						EmployerRelief = false,
						EmployeeRelief = false,
						IsEmployerDeductionPercentageOrAmount = PensionContributionType.Amount,
						IsEmployeeDeductionPercentageOrAmount = PensionContributionType.Amount,
						Provider = dto.Provider,
						ProviderName = dto.ProviderName,
						ProvidersReference = dto.ProvidersReference,
						SalarySacrifice = dto.SalarySacrifice 
					};
					unitOfWork.Add(projection);
					scope.Completed();
				});
			return result;
		}

		/// <summary>
		/// Deletes a scheme by its reference, but only when no employees are on it.
		/// </summary>
		public IResult DeletePensionScheme(CommandOperation operation, DataServicesPensionSchemeDTO dto)
		{
			var result = new Result();
			PensionSchemeIdentifier identifier = new PensionSchemeIdentifier() { PensionReference = dto.Reference };
			// The scheme reference is wrapped in an identifier and converted to the client form
			// before the employee count is requested.
			var count = PensionSchemeOperations.GetNumberOfEmployeesOnScheme(
				IdentificationMapper.IdToClient(identifier, null));
			// When the count is not zero, no command runs and the result is returned with nothing
			// added by this method.
			if (count.Data == 0)
			{
				base.Transaction.Command(operation, result.Validation, scope =>
				{
					var unitOfWork = base.State.UnitOfWork;
					var companyDO = AEServicesDataProxy.GetCompany();
					// Inside the command, the scheme is found again through the company navigation
					// using dto.Reference, and that domain object is deleted.
					var projection = companyDO.Navigation.PensionScheme(dto.Reference);
					unitOfWork.Delete(projection);
					scope.Completed();
				});
			}
			return result;
		}

		/// <summary>
		/// Gets the process date.
		/// </summary>
		public IResult<System.DateTime?> GetProcessDate()
		{
			// Data is the company's CurrentProcessDate, which may be null.
			var result = new Result<System.DateTime?>();
			base.Transaction.Query(
					result.Validation, scope =>
									{
										var company = AEServicesDataProxy.GetCompany();
										result.Data = company.CurrentProcessDate;
									});
			return result;
		}

		/// <summary>
		/// Converts a calendar date into tax year, week and month.
		/// </summary>
		public IResult<TaxDateDTO> TaxDate(System.DateTime dateTime)
		{
			Result<TaxDateDTO> result = new Result<TaxDateDTO> ();
			base.Transaction.Query(
					result.Validation, 
					scope =>
					{
						int taxWeek;
						int taxMonth;
						// TaxWeekAndMonth returns the tax year and outputs the week and month,
						// which are packed into one DTO.
						int taxYear = AEDateCalculator.TaxWeekAndMonth(dateTime, out taxWeek, out taxMonth);
						result.Data = new TaxDateDTO()
								{
									Month = taxMonth,
									Week = taxWeek,
									Year = taxYear
								};
					});

			return result;
		}

		public IResult<System.DateTime?> GetYearEndDate()
		{
			Result<System.DateTime?> result = new Result<System.DateTime?>();
			base.Transaction.Query(
					result.Validation,
					scope =>
					{
						var date = AEServicesDataProxy.GetCompany().CurrentProcessDate;
						// When the company has no process date, today's date is used to find the
						// end of the tax year.
						result.Data = AEDateCalculator.GetEndOfTaxYear(date.HasValue ? date.Value :
								System.DateTime.Today);
					});
			return result;
		}

		/// <summary>
		/// Assessment History report
		/// </summary>
		public IResult<System.Collections.Generic.ICollection<AssessmentHistoryDTO>> GetAssessmentHistory(System.DateTime start, System.DateTime end)
		{
			// Builds the assessment history report between start and end.
			Result<System.Collections.Generic.ICollection<AssessmentHistoryDTO>> result = new Result<System.Collections.Generic.ICollection<AssessmentHistoryDTO>>();
			base.Transaction.Query<Autoenrolment.DomainServices.Interfaces.IAssessmentService>(
					result.Validation,
					scope =>
					{
						var company = AEServicesDataProxy.GetCompany();
						// The assessment service returns history for the company and the range,
						// and it is mapped to DTOs inside the query scope.
						result.Data = base.DTOMapper.Map<AssessmentHistory, AssessmentHistoryDTO>(scope.Service.GetAssessmentHistory(company, start, end));
					});

			return result;
		}

		/// <summary>
		/// Check if this Employee is ready for assessment. 
		/// </summary>
		public IResult<bool> CheckIfEmployeeNeedsAssessment(int employeeReference)
		{
			// Data is the assessment service's answer for that one employee.
			Result<bool> result = new Result<bool>();
			base.Transaction.Query<Autoenrolment.DomainServices.Interfaces.IAssessmentService>(
					result.Validation,
					scope =>
					{
						var company = AEServicesDataProxy.GetCompany();

						// The employee is looked up by wrapping the plain reference in an
						// EmployeeIdentifier.
						var employee = company.Navigation.Employee(new EmployeeIdentifier()
						{
							Reference = employeeReference
						});

						result.Data = scope.Service.CheckIfEmployeeNeedsAssessment(employee, company);
					});

			return result;
		}

		/// <summary>
		/// Runs assessments based on Employee reference(s) (optional)
		/// </summary>
		[AuthorisationRequired(AccessRights.cAssessmentsView, AccessRights.cAssessmentsPerform)]
		public IResult<AssessmentDTO> AssessEmployee(CommandOperation operation, params int[] employeeReference)
		{
			// Assesses only the employees whose references are passed in.
			Result<AssessmentDTO> result = new Result<AssessmentDTO>();
			base.Transaction.Command(
					operation,
					result.Validation,
					scope =>
					{
						var company = AEServicesDataProxy.GetCompany();
						// The selected employees go to the AssessEmployees overload that takes the
						// scope, and its Assessment is mapped to a DTO before the command
						// completes.
						var employees = company.Navigation.Employees(employeeReference);
						result.Data = base.DTOMapper.Map<Assessment, AssessmentDTO>(AssessEmployees(scope, employees, company));
						scope.Completed();
					});
			return result;
		}

		/// <summary>
		/// Runs assessments (need to be explicitly called, not automatically done after import)
		/// </summary>
		[AuthorisationRequired(AccessRights.cAssessmentsView, AccessRights.cAssessmentsPerform)]
		public IResult<AssessmentDTO> AssessEmployees(CommandOperation operation)
		{
			// Assesses every employee of the company in one command.
			Result<AssessmentDTO> result = new Result<AssessmentDTO>();
			base.Transaction.Command(
					operation,
					result.Validation,
					scope =>
					{
						var company = AEServicesDataProxy.GetCompany();
						// Employees() with no arguments selects all employees. The rest follows
						// the same path as the referenced-employee overload.
						var employees = company.Navigation.Employees();
						result.Data = base.DTOMapper.Map<Assessment, AssessmentDTO>(AssessEmployees(scope, employees, company));
						scope.Completed();
					});
			return result;
		}

		/// <summary>
		/// Maps domain operation progress events to service events.
		/// </summary>
		private void DomainOperationProgressEvent(ProgressDescriptor progress)
		{
			// Copies the four progress fields into a DTO and publishes it through base.Events for
			// any listeners.
			var progressEventDTO = new ProgressEventDTO
			{
				EventDescription = progress.EventDescription,
				OperationDescription = progress.OperationDescription, 
				Total = progress.Total, 
				Progress = progress.Progress
			};
			base.Events.Publish(progressEventDTO);

		}

		[AuthorisationRequired(AccessRights.cAssessmentsView, AccessRights.cAssessmentsPerform)]
		public IResult<EmployeeLegislationDTO> GetEmployeeLegislationDetails(int employeeReference)
		{
			// Gets legislation details for one employee.
			Result<EmployeeLegislationDTO> result = new Result<EmployeeLegislationDTO>();
			base.Transaction.Query<Autoenrolment.DomainServices.Interfaces.IAssessmentService>(
					result.Validation, 
					scope =>
					{
						var company = AEServicesDataProxy.GetCompany();
						var employee = company.Navigation.Employee(employeeReference);
						// The calculation band is chosen by the company's current process date.
						// Calling .Value throws when that date is null, so a process date must be
						// set.
						var autoEnrolmentBand = company.Navigation.CalculationBand(company.CurrentProcessDate.Value);
						result.Data = base.DTOMapper.Map<EmployeeLegislation, EmployeeLegislationDTO>(
								scope.Service.GetEmployeeLegislationDetails(
										employee,
										autoEnrolmentBand));
					});
			return result;

		}
		
		/// <summary>
		/// Gets the system alerts and reminders.
		/// </summary>
		public IResult<System.Collections.Generic.ICollection<NotificationDTO>> GetSystemAlertsAndReminders()
		{
			// Builds the list of system alerts and reminders.
			var result = new Result<System.Collections.Generic.ICollection<NotificationDTO>>();
			base.Transaction.Query<Autoenrolment.DomainServices.Interfaces.INotificationService>(
					result.Validation, scope =>
						{
							var notificationTextList = new System.Collections.Generic.List<NotificationDTO>();
							var company = AEServicesDataProxy.GetCompany();

							// The transfer-data alert count is worked out first, from the
							// providers' pending exports, and handed to the notification service
							// with the company.
							var reminders = scope.Service.GetSystemAlertsAndReminders(company, GetTransferDataAlertCount());
								
							foreach (var item in reminders)
							{
								// Each alert type becomes its own DTO class that carries only the
								// message. Alert types not listed fall to default and are left out
								// of the result.
								switch (item.AlertType)
								{
									case NotificationService.AlertType.TransferPayment:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Alert.TransferPaymentDTO()
																		{
																			Message = item.Message
																		});
										break;
									case NotificationService.AlertType.SendPendingEmployeeLetters:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Alert.SendPendingEmployeeLettersDTO()
																		{
																			Message = item.Message
																		});
										break;
									case NotificationService.AlertType.SendTailoredEmployeeLetters:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Alert.SendTailoredEmployeeLettersDTO()
																		{
																			Message = item.Message
																		});
										break;
									case NotificationService.AlertType.SettingsAlert:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Alert.SettingsAlertDTO()
																		{
																			Message = item.Message
																		});
										break;
									case NotificationService.AlertType.TprRegistration:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Reminder.TPRRegistrationDTO()
										{
											Message = item.Message
										});
										break;
									case NotificationService.AlertType.LegislationDueToChange:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Reminder.LegislationDueToChangeDTO()
																		 {
																			 Message = item.Message
																		 });
										break;
									case NotificationService.AlertType.TransferData:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Alert.TransferDataDTO()
										{
											Message = item.Message
										});
										break;
									case NotificationService.AlertType.SendCyclicalReenrolmentComplianceDeclaration:
										notificationTextList.Add(new Interfaces.DTOs.Notifications.Reminder.SendCyclicalReenrolmentComplianceDeclarationDTO()
										{
											Message = item.Message
										});
										break;
									default:
										break;
								}
							}

							result.Data = notificationTextList;
						});
			return result;
		}
		#region Private Methods

		#region Summary Details

		/// <summary>
		/// Gets the transfer data alert count.
		/// </summary>
		private int GetTransferDataAlertCount()
		{
			// Adds up the pending exports of every provider, read with CommandOperation.Read. For
			// example, providers with 2 and 3 pending exports give 5, and no providers gives 0.
			var allProviders = GetAllProviders(CommandOperation.Read).Data;
			int totalPendingExports = 0;
			foreach (var provider in allProviders)
			{
				var pendingExports = this.GetPendingExports(CommandOperation.Read, provider);
				totalPendingExports += pendingExports.Data.Count;
			}
			return totalPendingExports;
		}
		#endregion



		#endregion
	}
}
