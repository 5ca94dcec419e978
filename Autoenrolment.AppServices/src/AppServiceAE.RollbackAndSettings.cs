/*
 * Lists backup archives, starts backup and restore jobs, and reads and writes the company's
 * auto-enrolment settings. Archive listing scans the archive folder and parses each file name into
 * a pay date and pay frequencies. It also joins the file to the backup activity log to find a
 * company name. Backup and restore run as asynchronous delegate calls, and the shared fields
 * _asyncFunction, _stagingDate and the callback handlers carry state from each Begin method to its
 * End method. The setting methods load the company's auto-enrolment setting inside a query or
 * command transaction, and errors are gathered in the result's Validation collection rather than
 * thrown.
 */
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Calculation;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.API.Interfaces;
using SDK.API.Interfaces.Enumerations;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.CrossCutting;
using SDK.DataProvision.CSV;
using SDK.DomainServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Autoenrolment.AppServices
{
	/// <summary>
	/// API class that provides all functions callable from the Model layer of the application (and hiding all details
	/// about structures inside the application.
	/// </summary>
	public partial class AppServiceAE : BaseAppServices,
		IAccessRightsOperations,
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
		IOptInOperations,
		IOptOutOperations,
		IPostponementOperations,
		IRollbackOperations,
		ISettingsOperations
	{
		/// <summary>
		/// Returns archives whose pay date falls in the range. For example, from 01/04 and to 30/04
		/// at midnight keeps pay dates up to but not including 01/05. Data stays null when the
		/// folder is missing or nothing matches, and otherwise is sorted by pay date.
		/// </summary>
		public IResult<ICollection<ArchiveListItemDTO>> GetArchiveList(DateTime from, DateTime to)
		{
			var result = new Result<ICollection<ArchiveListItemDTO>>();

			var path = ArchivePath();

			if (Directory.Exists(path))
			{
				// If the log cannot be read, the error goes into Validation but listing still goes
				// ahead, and records stay null, so every company name comes back empty.
				List<BackupActivityRecord> activityRecords = null;
				try
				{
					activityRecords = FromBackupLog(Paths.AppDataPath());
				}
				catch (Exception ex)
				{
					result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = ex.Message });
				}

				var archiveFiles = Directory.GetFiles(path);
				foreach (var filePath in archiveFiles)
				{
					// A file whose name does not parse as a date is skipped silently, without
					// adding a validation message.
					DateTime paydate;
					try
					{
						paydate = GetPayDateFromArchive(filePath);
					}
					catch (Exception)
					{
						continue;
					}
					// Adding one day to the upper bound makes the whole of the 'to' day count when
					// 'to' carries no time part.
					if (paydate >= from && paydate < to.AddDays(1))
					{
						if (result.Data == null)
						{
							result.Data = new List<ArchiveListItemDTO>();
						}
						var fileInfo = new FileInfo(filePath);
						var dto = new ArchiveListItemDTO
						{
							DateTimeCreated = fileInfo.LastWriteTime,
							FilePath = filePath,
							PayDate = paydate,
							CompanyName = GetCompanyNameFromArchive(ref activityRecords, filePath, fileInfo),
							PayFrequencies = GetPayFrequenciesFromArchive(filePath)
						};
						// The first out value from TaxWeekAndMonth is stored as TaxWeek and the
						// second as TaxMonth.
						int year, month;
						AEDateCalculator.TaxWeekAndMonth(dto.PayDate, out year, out month);
						dto.TaxWeek = year;
						dto.TaxMonth = month;

						result.Data.Add(dto);
					}
				}

				if (result.Data != null)
				{
					result.Data = result.Data.OrderBy(u => u.PayDate).ToList();
				}
			}

			return result;
		}

		public IResult<string> GetDefaultBackupPath()
		{
			return new Result<string>
			{
				Data = ArchivePath()
			};
		}

		/// <summary>
		/// Returns at once with an empty Result, and the real outcome arrives later through
		/// restoreCallback. A non-null _restoreCallbackHandler marks a restore in progress, so a
		/// second call made before it ends starts nothing, and its callback is never invoked.
		/// </summary>
		public IResult RestoreFile(string filePath, Action<IResult> restoreCallback)
		{
			#region Use async call because the server instance need to be reset, assume the reference to the props is same

			if (_restoreCallbackHandler == null)
			{
				BeginRestoreFile(filePath);
				_restoreCallbackHandler = restoreCallback;
			}
			#endregion Use async call because the server instance need to be reset, assume the reference to the props is same

			return new Result();
		}

		/// <summary>
		/// Works the same way as RestoreFile, with _backupCallbackHandler as the in-progress marker
		/// and EndBackupFile reporting the outcome.
		/// </summary>
		public IResult BackupFile(string filePath, Action<IResult> backupCallback)
		{
			#region Use async call because the server instance need to be reset, assume the reference to the props is same

			if (_backupCallbackHandler == null)
			{
				BeginBackupFile(filePath);
				_backupCallbackHandler = backupCallback;
			}
			#endregion Use async call because the server instance need to be reset, assume the reference to the props is same

			return new Result();
		}

		#region Async

		/// <summary>
		/// Captures the current staging date before the restore starts, so EndRestoreFile can write
		/// it back afterwards. The call runs through the delegate's BeginInvoke on a worker thread,
		/// and the client object is passed as the async state.
		/// </summary>
		private IAsyncResult BeginRestoreFile(string filePath)
		{
			_stagingDate = GetStagingDate().Data;

			var client = new QuaviTia.DALRONO.People.Payroll.Interprocess.PayrollClient();
			// _asyncFunction is shared with BeginBackupFile, and the matching End method calls
			// EndInvoke on it. Overlapping a backup with a restore would therefore overwrite the
			// delegate that the other End method relies on.
			_asyncFunction = client.RestoreFile;
			return _asyncFunction.BeginInvoke(IntPtr.Zero, filePath,
				EndRestoreFile, client);
		}

		/// <summary>
		/// Runs on the worker thread when the restore call finishes. It writes the staging date
		/// back first, then reports to the caller and clears the handler so a new restore can
		/// start.
		/// </summary>
		private void EndRestoreFile(IAsyncResult callResult)
		{
			// EndInvoke rethrows any exception raised by the client call, and the result value is
			// treated as a success flag.
			var result = _asyncFunction.EndInvoke(callResult);

			//Temporarily save the sata back after the restore
			if (_stagingDate != null)
			{
				//Use manual mode to save the staging date
				SetTPRStagingDate(CommandOperation.Save, _stagingDate);
			}

			// A false result becomes a single "Restore failed" error, and the caller receives no
			// detail beyond that.
			if (_restoreCallbackHandler != null)
			{
				var restoreResult = new Result();
				if (!result)
				{
					restoreResult.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "Restore failed" });
				}

				_restoreCallbackHandler(restoreResult);
				_restoreCallbackHandler = null;
			}
		}

		/// <summary>
		/// Sets up the same async pattern as BeginRestoreFile, but binds the client's backup
		/// operation and ends in EndBackupFile.
		/// </summary>
		private IAsyncResult BeginBackupFile(string filePath)
		{
			_stagingDate = GetStagingDate().Data;

			var client = new QuaviTia.DALRONO.People.Payroll.Interprocess.PayrollClient();
			_asyncFunction = client.BackupFile;
			return _asyncFunction.BeginInvoke(IntPtr.Zero, filePath,
				EndBackupFile, client);
		}

		/// <summary>
		/// Runs when the backup call finishes, reports "Backup failed" on a false result, then
		/// clears the handler to allow the next backup.
		/// </summary>
		private void EndBackupFile(IAsyncResult callResult)
		{
			var result = _asyncFunction.EndInvoke(callResult);

			if (_backupCallbackHandler != null)
			{
				var backupResult = new Result();
				if (!result)
				{
					backupResult.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "Backup failed" });
				}

				_backupCallbackHandler(backupResult);
				_backupCallbackHandler = null;
			}
		}

		#endregion Async

		/// <summary>
		/// Translates the domain payment period into the API pay-frequency value, and any period
		/// not listed falls back to Weekly.
		/// </summary>
		private SDK.API.Interfaces.Enumerations.UpdatePayFrequency MapEmployeePaymentPeriod(SDK.DomainServices.Interfaces.EmployeePaymentPeriod ePeriod)
		{
			var payFrequency = SDK.API.Interfaces.Enumerations.UpdatePayFrequency.Weekly;
			switch (ePeriod)
			{
				case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Weekly:
					payFrequency = SDK.API.Interfaces.Enumerations.UpdatePayFrequency.Weekly;
					break;

				case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.FourWeekly:
					payFrequency = SDK.API.Interfaces.Enumerations.UpdatePayFrequency.FourWeekly;
					break;

				case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Fortnightly:
					payFrequency = SDK.API.Interfaces.Enumerations.UpdatePayFrequency.Fortnightly;
					break;

				case SDK.DomainServices.Interfaces.EmployeePaymentPeriod.Monthly:
					payFrequency = SDK.API.Interfaces.Enumerations.UpdatePayFrequency.Monthly;
					break;

				default:
					break;
			}

			return payFrequency;
		}

		/// <summary>
		/// Turns an archive file name into its pay date. With an underscore, everything before it
		/// is the date part. Without one, leading frequency letters are stripped and the next eight
		/// characters are used, for example "MW01042020..." gives "01042020", which is 1 April 2020
		/// as day, month, year.
		/// </summary>
		private DateTime GetPayDateFromArchive(string filePath)
		{
			var fileName = Path.GetFileName(filePath);
			string strPaydate;
			//Before PAYE-10623 change the file naming is based on DateTime.format is ddmmyyyy
			//After PAYE-10623 change the file naming is based on OriginalDateTime.format is ddmmyyyy
			if (fileName.Contains("_"))
			{
				strPaydate = fileName.Remove(fileName.IndexOf('_'));
			}
			else
			{
				//As mentioned in the ticket. If _ is not exists in fileName that means it is old version backup file and need to remove frequency chars as well.
				strPaydate = fileName.TrimStart(new char[] { 'M', 'W', 'F', 'T' });
				// Substring throws when fewer than eight characters remain, and the caller treats
				// that as an unparseable file.
				strPaydate = strPaydate.Substring(0, 8);
			}

			// The last four characters are the year; the digits are then taken backwards so the
			// day and month positions depend only on the string length. A name that is too short
			// or not numeric throws here, and GetArchiveList skips that file.
			var year = Convert.ToInt32(strPaydate.Substring(strPaydate.Length - 4));
			var monthOfYear = Convert.ToInt32(strPaydate.Remove(strPaydate.Length - 4).Substring(strPaydate.Length - 6));
			// Because positions are counted from the end, only the last eight characters matter.
			// Extra leading characters before the underscore, such as frequency letters, are
			// ignored.
			var dayOfMonth = Convert.ToInt32(strPaydate.Remove(strPaydate.Length - 6).Substring(strPaydate.Length - 8));

			return new DateTime(year, monthOfYear, dayOfMonth);
		}

		/// <summary>
		/// Combines the flags of every letter that comes before the first digit of the file name,
		/// for example "MW0104..." gives Monthly | Weekly. Letters it does not recognise add None.
		/// </summary>
		private SDK.API.Interfaces.Enumerations.UpdatePayFrequency GetPayFrequenciesFromArchive(string filePath)
		{
			var result = UpdatePayFrequency.None;
			var fileName = Path.GetFileName(filePath);
			// IndexOfAny returns -1 when there is no digit, and Remove(-1) then throws. Names
			// reach here only after GetPayDateFromArchive has parsed digits from them.
			var freqPart = fileName.Remove(fileName.IndexOfAny(new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', '0' }));

			for (var i = 0; i < freqPart.Length; i++)
			{
				var partX = freqPart[i];
				result = result | GetPayFrequencyFromLetter(partX);
			}

			return result;
		}

		private SDK.API.Interfaces.Enumerations.UpdatePayFrequency GetPayFrequencyFromLetter(char letter)
		{
			switch (letter)
			{
				case 'M':
					return UpdatePayFrequency.Monthly;

				case 'F':
					return UpdatePayFrequency.Fortnightly;

				case 'T':
					return UpdatePayFrequency.FourWeekly;

				case 'W':
					return UpdatePayFrequency.Weekly;

				default:
					return UpdatePayFrequency.None;
			}
		}

		/// <summary>
		/// Finds the Backup log row for this archive by matching the path case-insensitively. The
		/// row's time must also fall between midnight of the file's last-write day and one second
		/// after the last write. It returns an empty string when there is no log or no match.
		/// </summary>
		private string GetCompanyNameFromArchive(ref List<BackupActivityRecord> records, string filePath, FileInfo info)
		{
			if (records != null)
			{
				var record = records.Where(m => m.BackupPath.ToLowerInvariant() == filePath.ToLowerInvariant() && m.DateTimeCreated >= info.LastWriteTime.Date &&
						m.DateTimeCreated <= info.LastWriteTime.AddSeconds(1)).FirstOrDefault();

				if (record != null)
				{
					return record.CompanyName;
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Reads the tab-separated, headerless backup log from the given folder and keeps only
		/// Backup activity rows. A missing folder or any read failure is thrown as
		/// InvalidDataException, and GetArchiveList catches it.
		/// </summary>
		private List<BackupActivityRecord> FromBackupLog(string filePath)
		{
			List<BackupActivityRecord> result = null;

			if (!Directory.Exists(filePath))
			{
				throw new InvalidDataException("Unable to read company name");
			}
			// A trailing backslash is added so the log file name is joined as a child of the
			// folder.
			if ((filePath != null) && (!filePath.EndsWith("\\")))
			{
				filePath += "\\";
			}

			filePath += logFileName;

			try
			{
				ICSVFileProcessor file = new CSVFileProcessor();
				var mapper = new BackupFileMap();
				mapper.HasFieldHeaders = false;
				mapper.Delimiter = "\t";
				result = file.Read<DummyHeaderData, BackupActivityRecord>(mapper, filePath).Rows.Where(m => m.Activity == BackupActivity.Backup).ToList();
			}
			catch (Exception ex)
			{
				throw new InvalidDataException("Unable to read company name", ex);
			}

			return result;
		}

		/// <summary>
		/// Reads the staging date stored on the company's auto-enrolment setting, and null means no
		/// date is set.
		/// </summary>
		public IResult<DateTime?> GetTPRStagingDate()
		{
			var result = new Result<DateTime?>();

			base.Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = setting.TPRStagingDate;
			});

			return result;
		}

		/// <summary>
		/// Keeps the cyclical re-enrolment history in step with the new staging date, then stores
		/// the same value in both TPRStagingDate and StagingDate. EndRestoreFile also calls it with
		/// Save to put back the date captured before a restore.
		/// </summary>
		public IResult SetTPRStagingDate(CommandOperation operation, DateTime? stagingDate)
		{
			var result = new Result();
			base.Transaction.Command<ICyclicalReEnrolmentService>(operation, result.Validation, delegate (ICommandScope<ICyclicalReEnrolmentService> scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				//Create cyclical history record if it is missing.
				if (!scope.Service.CreateFirstCyclicalHistoryRecord(company, stagingDate))
				{
					// The history record is updated only when one already existed, so the create
					// call returned false. The last argument says whether more than one cyclical
					// re-enrolment detail is present.
					scope.Service.UpdateCyclicalHistoryRecord(company, stagingDate, GetCyclicalReenrolmentDetailsCount() > 1);
				}

				setting.TPRStagingDate = stagingDate;
				setting.StagingDate = stagingDate;
				base.State.UnitOfWork.Update(setting);
				// Completed is called only after the setting is registered with the unit of work.
				scope.Completed();
			});
			return result;
		}

		/// <summary>
		/// The due-date rule lives in the setting. The optional stagingDate is passed straight
		/// through, and null is passed along unchanged.
		/// </summary>
		public IResult<DateTime?> GetTPRRegistrationDueDate(DateTime? stagingDate = null)
		{
			var result = new Result<DateTime?>();

			base.Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = setting.GetTPRRegistrationDueDate(stagingDate);
			});

			return result;
		}

		/// <summary>
		/// The default scheme comes from the setting and is mapped to a DTO inside the query scope.
		/// </summary>
		public IResult<PensionSchemeDTO> GetDefaultPensionScheme()
		{
			var result = new Result<PensionSchemeDTO>();

			base.Transaction.Query<Autoenrolment.DomainServices.Interfaces.INotificationService>(result.Validation, delegate (IQueryScope<Autoenrolment.DomainServices.Interfaces.INotificationService> scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = this.DTOMapper.Map<PensionScheme, PensionSchemeDTO>(setting.GetDefaultPensionScheme(null));
			});

			return result;
		}

		/// <summary>
		/// The value returned is whatever the settings service reports, because the false
		/// assignment before it is replaced.
		/// </summary>
		public IResult<bool> BypassPostStagingDateSetup()
		{
			var result = new Result<bool>();

			result.Data = false; //PAYE-10729 For GBBPAYN-1151 we not required enable restriction in post staging date

			//PAYE-10729
			result.Data = Common.Services.Settings.Settings.BypassPostStagingDate(); //Check if auto staging date setting is enabled.

			return result;
		}

		/// <summary>
		/// A null scheme passes a null identifier to the setting. The 'as' cast also yields null if
		/// the mapped identifier is not a pension scheme identifier.
		/// </summary>
		public IResult SetDefaultPensionScheme(CommandOperation operation, PensionSchemeDTO scheme)
		{
			var result = new Result();

			PensionSchemeIdentifier id = null;
			if (scheme != null)
			{
				id = IdentificationMapper.IdToEntity(scheme.UID) as PensionSchemeIdentifier;
			}

			base.Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.SetDefaultPensionScheme(id);
				base.State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		/// <summary>
		/// Unlike the DTO overload, this one uses a direct cast, so an identifier of another type
		/// throws before any transaction starts.
		/// </summary>
		public IResult SetDefaultPensionScheme(CommandOperation operation, IClientIdentifier schemeID)
		{
			var result = new Result();

			var pensionSchemeID = (PensionSchemeIdentifier)IdentificationMapper.IdToEntity(schemeID);

			base.Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.SetDefaultPensionScheme(pensionSchemeID);
				base.State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		/// <summary>
		/// The group and postponement getters and setters below all follow one pattern: a query or
		/// command on the company setting, with API and domain enums converted by EnumMapper. Each
		/// setter maps the option outside the transaction delegate and then updates the setting
		/// through the unit of work.
		/// </summary>
		public IResult<GroupEmployeeOption> GetGroupEmployeesBy()
		{
			var result = new Result<GroupEmployeeOption>();

			Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = EnumMapper.Map<SDK.DomainServices.Interfaces.GroupEmployeeOption, GroupEmployeeOption>(setting.GroupEmployeesBy);
			});

			return result;
		}

		public IResult SetGroupEmployeesBy(CommandOperation operation, GroupEmployeeOption option)
		{
			var result = new Result();

			var grpOption = EnumMapper.Map<GroupEmployeeOption, SDK.DomainServices.Interfaces.GroupEmployeeOption>(option);
			Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.GroupEmployeesBy = grpOption;
				State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		public IResult<PostponementOption> GetNewStarterPostponementOption()
		{
			var result = new Result<PostponementOption>();

			Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = EnumMapper.Map<SDK.DomainServices.Interfaces.PostponementOption, PostponementOption>(setting.PostponeNewStarters);
			});

			return result;
		}

		public IResult SetNewStarterPostponementOption(CommandOperation operation, PostponementOption option)
		{
			var result = new Result();

			var postponementOption = EnumMapper.Map<PostponementOption, SDK.DomainServices.Interfaces.PostponementOption>(option);

			Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.PostponeNewStarters = postponementOption;
				State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		public IResult<PostponementOption> GetPaySpikePostponementOption()
		{
			var result = new Result<PostponementOption>();

			Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = EnumMapper.Map<SDK.DomainServices.Interfaces.PostponementOption, PostponementOption>(setting.PostponePaySpike);
			});

			return result;
		}

		public IResult SetPaySpikePostponementOption(CommandOperation operation, PostponementOption option)
		{
			var result = new Result();

			var postponementOption = EnumMapper.Map<PostponementOption, SDK.DomainServices.Interfaces.PostponementOption>(option);

			Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.PostponePaySpike = postponementOption;
				State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		public IResult<PostponementOption> GetTwentySecondBirthdayPostponementOption()
		{
			var result = new Result<PostponementOption>();

			Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				result.Data = EnumMapper.Map<SDK.DomainServices.Interfaces.PostponementOption, PostponementOption>(setting.PostponeTwentyTwo);
			});

			return result;
		}

		public IResult SetTwentySecondBirthdayPostponementOption(CommandOperation operation, PostponementOption option)
		{
			var result = new Result();

			var postponementOption = EnumMapper.Map<PostponementOption, SDK.DomainServices.Interfaces.PostponementOption>(option);

			Transaction.Command(operation, result.Validation, delegate (ICommandScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();
				var setting = company.Navigation.AutoEnrolmentSetting();

				setting.PostponeTwentyTwo = postponementOption;
				State.UnitOfWork.Update(setting);

				scope.Completed();
			});

			return result;
		}

		/// <summary>
		/// Data starts as an empty collection, so the result is never null, even when there are no
		/// overrides or the query fails. Overrides without a scheme reference are left out.
		/// </summary>
		public IResult<ICollection<PensionSchemeOverrideDTO>> GetPensionSchemeOverrides()
		{
			var result = new Result<ICollection<PensionSchemeOverrideDTO>>
			{
				Data = new System.Collections.ObjectModel.Collection<PensionSchemeOverrideDTO>()
			};

			Transaction.Query(result.Validation, delegate (IQueryScope scope)
			{
				var company = AEServicesDataProxy.GetCompany();

				foreach (var setting in company.Navigation.AutoEnrolmentSettingsOverride())
				{
					//Get Identifier from project model
					var id = setting.TypedUID;

					//This check should not be necessary as the company setting always has scheme tied to company
					if (setting.SchemeReference.HasValue)
					{
						// The override's scheme reference is looked up among the company's pension
						// schemes, while the group reference and group-by option come from the
						// override's typed identifier.
						var schemeEntity = company.Navigation.PensionScheme(setting.SchemeReference.Value);
						result.Data.Add(new PensionSchemeOverrideDTO
						{
							Scheme = this.DTOMapper.Map<PensionScheme, PensionSchemeDTO>(schemeEntity),
							GroupReference = id.Reference, //groupReference
							GroupBy = EnumMapper.Map<SDK.DomainServices.Interfaces.GroupEmployeeOption, GroupEmployeeOption>(id.GroupEmployeesByOverride)//GroupEmployeesBy
						});
					}
				}
			});

			return result;
		}
	}
}
