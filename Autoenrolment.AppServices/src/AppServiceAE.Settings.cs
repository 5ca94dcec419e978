/*
 * Part of the AppServiceAE class that serves auto-enrolment settings. It replaces pension scheme
 * overrides, lists cost centres and departments, reads and writes post staging date details and
 * the TPR staging date, and builds document paths. It also describes how backup activity CSV rows
 * are read. Reads run inside base.Transaction.Query and writes inside base.Transaction.Command,
 * and the problems found here are reported as entries in each result's Validation.
 * SetHillValleyPostStagingDate chains GetPostStagingDateDetails, SetPostStagingDateDetails and
 * SetTPRStagingDate, and puts the old post staging date back if the settings write fails. A static
 * constructor fills BackupActivityMap, which BackupFileMap uses to convert the activity column.
 */
extern alias SDKAPI;
extern alias SDKAppServices;
extern alias SDKCrossCutting;
extern alias SDKDataProvision;
extern alias SDKDomainServices;
extern alias SDKExternalServices;

using System;
using System.Collections.Generic;
using System.Linq;

using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Autoenrolment.DataProvision.Interfaces;
using Autoenrolment.DomainServices;
using Autoenrolment.DomainServices.Interfaces;
using Autoenrolment.DomainServices.Interfaces.DataProxies;
using Autoenrolment.DomainServices.Projections;
using Autoenrolment.DomainServices.Specifications;
using SDK.AppServices;
using SDK.AppServices.Mappers;
using SDK.API.Interfaces;
using SDK.DataProvision.CSV;
using SDK.DomainServices;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.ExternalServices.Interfaces;
using SDK.DataProvision.Interfaces;
using System.Collections.ObjectModel;
using System.Text;
using SDK.API.Interfaces.Enumerations;
using ValidationResultType = SDK.API.Interfaces.ValidationResultType;

namespace Autoenrolment.AppServices {
  public partial class AppServiceAE : BaseAppServices, IAppServiceAE {

    /// <summary>
    /// Replaces the company's whole set of overrides rather than merging. Every existing override
    /// is deleted and each DTO becomes a new one, so an empty collection leaves the company with no
    /// overrides.
    /// </summary>
    public IResult UpdatePensionSchemeOverrides(CommandOperation operation, ICollection<PensionSchemeOverrideDTO> overrides) {

      SDK.AppServices.Result result = new SDK.AppServices.Result();

      base.Transaction.Command(operation, result.Validation, (scope) => {

        var unitOfWork = base.State.UnitOfWork;

        // Create a list of the new overrides
        List<AutoEnrolmentSettingsOverride> newOverrides = new List<AutoEnrolmentSettingsOverride>();
        // All new entities are built before anything is deleted, so a failure while mapping a DTO
        // happens before any existing override has been queued for deletion.
        foreach (var item in overrides) {

          AutoEnrolmentSettingsOverride aeSettingOverride = new AutoEnrolmentSettingsOverride(scope.State);

          // The scheme UID must map to a PensionSchemeIdentifier. With the as cast, any other
          // identifier type gives null, and the next line then throws.
          var id = IdentificationMapper.IdToEntity(item.Scheme.UID) as PensionSchemeIdentifier;
          aeSettingOverride.SchemeReference = id.PensionReference;

          // The override's identity pairs the grouping option, converted from the API enum to the
          // domain enum, with the group reference.
          aeSettingOverride.UID = new AutoEnrolmentSettingsOverrideIdentifier() {
            GroupEmployeesByOverride = EnumMapper.Map<SDK.API.Interfaces.Enumerations.GroupEmployeeOption, SDK.DomainServices.Interfaces.GroupEmployeeOption>(item.GroupBy),
            Reference = item.GroupReference
          };

          newOverrides.Add(aeSettingOverride);
        }

        // Delete existing overrides
        foreach (var item in AEServicesDataProxy.GetCompany().Navigation.AutoEnrolmentSettingsOverride()) {
          unitOfWork.Delete(item);
        }

        // Add new overrides
        foreach (var item in newOverrides) {
          unitOfWork.Add(item);
        }

        // Completed is reached only after every delete and add has been queued on the unit of
        // work.
        scope.Completed();

      });

      return result;
    }

    public IResult<ICollection<CostCentreDTO>> GetCostCentres() {
      // Data starts as an empty collection, so a company with no cost centres yields an empty list
      // rather than null.
      SDK.AppServices.Result<ICollection<CostCentreDTO>> result = new SDK.AppServices.Result<ICollection<CostCentreDTO>>() { Data = new Collection<CostCentreDTO>() };
      base.Transaction.Query(result.Validation, (scope) => {

        foreach (var item in AEServicesDataProxy.GetCompany().Navigation.CostCentres()) {
          CostCentreDTO costCentreDTO = base.DTOMapper.Map<CostCentre, CostCentreDTO>(item);
          // Reference is taken from the entity's TypedUID after mapping.
          costCentreDTO.Reference = item.TypedUID.Reference;

          result.Data.Add(costCentreDTO);
        }

      });
      return result;
    }

    public SDK.API.Interfaces.IResult<ICollection<DepartmentDTO>> GetDepartments() {
      SDK.AppServices.Result<ICollection<DepartmentDTO>> result = new SDK.AppServices.Result<ICollection<DepartmentDTO>> { Data = new Collection<DepartmentDTO>() };
      base.Transaction.Query(result.Validation, (scope) => {

        foreach (var item in AEServicesDataProxy.GetCompany().Navigation.Departments()) {
          DepartmentDTO departmentDTO = base.DTOMapper.Map<Department, DepartmentDTO>(item);
          departmentDTO.Reference = item.TypedUID.Reference;
          // Departments with no name are left out, so the list can hold fewer items than the
          // company has departments.
          if(departmentDTO.DepartmentName != null)
            result.Data.Add(departmentDTO);
        }

      });
      return result;
    }

    public SDK.API.Interfaces.IResult<PostStagingDateDetailsDTO> GetPostStagingDateDetails() {
      // Data is preset to an empty DTO. When the company returns no details, callers still get a
      // non-null DTO with default values, and UpdatePostStagingDateDetails depends on this.
      SDK.AppServices.Result<PostStagingDateDetailsDTO> result = new SDK.AppServices.Result<PostStagingDateDetailsDTO> { Data = new PostStagingDateDetailsDTO() };
      base.Transaction.Query(result.Validation, (scope) => {

        var item = AEServicesDataProxy.GetCompany().GetPostStagingDateDetails(true);
        if (item != null) {
          result.Data = base.DTOMapper.Map<PostStagingDateDetails, PostStagingDateDetailsDTO>(item);
        }

      });
      return result;
    }

    public SDK.API.Interfaces.IResult SetPostStagingDateDetails(CommandOperation operation, PostStagingDateDetailsDTO value) {
      SDK.AppServices.Result result = new SDK.AppServices.Result();
      // A null DTO records an error and never opens a command.
      if (value == null) {
        result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No details supplied" });
      }
      else {
        var projection = DTOMapper.Map<PostStagingDateDetails, PostStagingDateDetailsDTO>(value);
        // A null mapping result also stops here, before any command scope is opened.
        if (projection == null) {
          result.Validation.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "No details supplied" });
          return result;
        }

        base.Transaction.Command(operation, result.Validation, (scope) => {
          // The operation passed in decides how the command is run. Every caller in this class
          // passes CommandOperation.Defer.
          AEServicesDataProxy.GetCompany().ApplyPostStagingDateDetails(projection);
          scope.Completed();
        });
      }

      return result;
    }

    /// <summary>
    /// Request for a formatted document path to be returned for storing company specific files.
    /// </summary>
    /// <param name="pathRequest">Request model holding all available information.</param>
    /// <returns>Returns a good path or will return an error string only.</returns>
    public IResult<String> RequestDocumentPath(PathRequestDTO pathRequest) {
      SDK.AppServices.Result<String> result = new SDK.AppServices.Result<String>();
      // The cast lets the same log object be passed by ref to DocumentsManager, so errors from
      // IsValid and from the manager all end up in result.Validation.
      var log = (CommandResults)result.Validation;

      // When validation fails, Data is left unset and only the error entries are returned.
      if(!IsValid(log, pathRequest))
        return result;
      // The Company type goes to the company documents folder. Every other path type goes
      // to the folder of the employee given by ResourceId.
      string path = pathRequest.PathType == PathType.Company ? base.CompanyDocumentsPath() : base.EmployeeDocumentsPath(pathRequest.ResourceId);
      DocumentsManager dm = new DocumentsManager(ref log, path, base.Token.Company.Name);
      result.Data = dm.RequestDocumentPath(pathRequest, pathRequest.Exact);
      return result;
    }

    /// <summary>
    /// A null request returns false at once. An empty name adds an error, and the result is
    /// log.Succeeded, which also reflects any entries already in the log.
    /// </summary>
    private static bool IsValid(CommandResults log, PathRequestDTO pathRequest) {
      if (pathRequest == null) {
        log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "DTO Invalid" });
        return false;
      }
      if (String.IsNullOrEmpty(pathRequest.RequestedName))
        log.Add(new ValidationResultClientImpl { ResultType = ValidationResultType.Error, Description = "Empty requested name" });
      return log.Succeeded;
    }

    /// <summary>
    /// Read, modify and write in two places. The new date is saved to the post staging details
    /// first, then to the settings through SetTPRStagingDate. If the second write fails, the
    /// earlier date is written back to the post staging details, so both stores keep the same
    /// value.
    /// </summary>
    public IResult SetHillValleyPostStagingDate(CommandOperation operation, DateTime? stagingDate) {
      SDK.AppServices.Result result = new SDK.AppServices.Result();
      var detailsResult = GetPostStagingDateDetails();

      if (!detailsResult.Validation.Succeeded || detailsResult.Data == null) {
        result.Validation.Add(new ValidationResultClientImpl { Description = "Failed to retrieve Post Staging Date Details" });
        return result;
      }

      PostStagingDateDetailsDTO psdDto = detailsResult.Data;
      // The old date is kept so that the rollback further down can restore it.
      DateTime? previousStagingDate = psdDto.TPRStagingDate;
      psdDto.TPRStagingDate = stagingDate;

      // Both writes use CommandOperation.Defer, whatever operation the caller passed.
      if (!SetPostStagingDateDetails(CommandOperation.Defer, psdDto).Validation.Succeeded) {
        result.Validation.Add(new ValidationResultClientImpl { Description = "Failed to save staging date to Post Staging Details." });
        return result;
      }

      if (!SetTPRStagingDate(CommandOperation.Defer, stagingDate).Validation.Succeeded) {
        result.Validation.Add(new ValidationResultClientImpl { Description = "Failed to save duty start date to Auto Enrolment Settings." });
        psdDto.TPRStagingDate = previousStagingDate;

        // If the rollback write also fails, the result carries two entries: one for the settings
        // failure and one warning that the two stores may now disagree.
        if (!SetPostStagingDateDetails(CommandOperation.Defer, psdDto).Validation.Succeeded) {
          result.Validation.Add(new ValidationResultClientImpl { Description = "Failed to rollback previous duty start date change in Post Staging Date Details.\n\nThe duty start date in Auto Enrolment settings may now be different to Post Staging Date Details." });
        }
      }

      return result;
    }

    public IResult<Boolean> LockTprStagingDate() {
      // Defaults to false, so the method returns true only when the earliest cyclical re-enrolment
      // details exist and have CRSettingsConfirmed set.
      SDK.AppServices.Result<Boolean> result = new SDK.AppServices.Result<Boolean>() { Data = false };

      base.Transaction.Query(result.Validation, (scope) => {

        var item = AEServicesDataProxy.GetCompany().Navigation.EarliestCyclicalReenrolmentDetails();
        if (item != null) {
          result.Data = item.CRSettingsConfirmed;
        }

      });

      return result;
    }

    /// <summary>
    /// Update the post staging date details wiTh a new TPR staging date
    /// </summary>
    public IResult UpdatePostStagingDateDetails(DateTime? stagingDate) {
      // A null date returns an empty, successful result and writes nothing.
      SDK.AppServices.Result result = new SDK.AppServices.Result();

      // Pre-load or Run-time stagingdate is null: don't do anything.
      if (stagingDate.HasValue) {
        // Load up the dto
        var dto = GetPostStagingDateDetails().Data;
        // Data is never null here even when the read failed, because GetPostStagingDateDetails
        // presets it. In that case the date is written onto a default DTO.
        dto.TPRStagingDate = stagingDate;
        // Make command call
        return SetPostStagingDateDetails(CommandOperation.Defer, dto);
      }

      return result;
    }

    public int GetCyclicalReenrolmentDetailsCount() {
      // The count is read directly, without the query scope that the other reads here open.
      return AEServicesDataProxy.GetCompany().Navigation.CyclicalReenrolmentDetailsCount();
    }

    /// <summary>
    /// Fills the text names used to parse the Activity column. For example, the text "Restore"
    /// becomes BackupActivity.Restore. BackupFileMap reads this static field, which makes this
    /// constructor run before the map is used.
    /// </summary>
    static AppServiceAE() {
      BackupActivityMap = new EnumMap<BackupActivity>() {
        { BackupActivity.Backup, "Backup" },
        { BackupActivity.Recover, "Recover" },
        { BackupActivity.Restore, "Restore" }
      };
    }

    /// <summary>
    /// Action object to pass to import job to record progress
    /// </summary>
    public class ProgressDescriptor {
      public int Progress { get; set; }
      public int Total { get; set; }
      public string OperationDescription { get; set; }
      public string EventDescription { get; set; }
    }

    /// <summary>
    /// One row of a backup activity CSV file, converted by BackupFileMap.
    /// </summary>
    internal class BackupActivityRecord {
      public BackupActivity Activity { get; set; }
      public DateTime DateCreated { get; set; }
      public DateTime TimeCreated { get; set; }
      public string CompanyName { get; set; }
      public string DatebasePath { get; set; }
      public string BackupPath { get; set; }

      /// <summary>
      /// Date and time come from separate columns and are joined here. A DateCreated at midnight
      /// plus a TimeCreated of 13:05:00 gives that day at 13:05:00.
      /// </summary>
      public DateTime DateTimeCreated { get { return DateCreated.Date + TimeCreated.TimeOfDay; } }
    }

    internal class DummyHeaderData {

    }

    internal class BackupFileMap : CSVFileMap<DummyHeaderData, BackupActivityRecord> {

      #region implemented abstract members of CSVFileMap

      /// <summary>
      /// Null header and footer maps mean the file has no header or footer rows.
      /// </summary>
      public override FileCustomRowMap<DummyHeaderData> FileHeaderMap {
        get { return null; }
      }

      public override FileCustomRowMap<DummyHeaderData> FileFooterMap {
        get { return null; }
      }

      /// <summary>
      /// Names UTF-8 as the primary encoding and Encoding.Unicode, which is UTF-16 little-endian,
      /// as the secondary.
      /// </summary>
      public override ImportEncoding ImportEncoding {
        get {
          return new ImportEncoding() {
            Primary = Encoding.UTF8,
            Secondary = Encoding.Unicode
          };
        }
      }

      public override void HandleReadException(global::SDK.DataProvision.CSV.ReadException ex) {
      }

      public override void Register() {
      }

      protected override void CreateMap() {
        Map(p => p.Activity).EnumConverter<BackupActivity>(BackupActivityMap);
        // The day comes before the month, so "05/03" is read as the 5th day of the 3rd month.
        Map(p => p.DateCreated).DateConverter("dd/MM/yyyy");
        // With "HH" the hour uses the 24-hour clock. A time such as 13:05:00 therefore
        // matches this format.
        Map(p => p.TimeCreated).DateConverter("HH:mm:ss");
        Map(p => p.CompanyName);
        Map(p => p.DatebasePath);
        Map(p => p.BackupPath);

      }

      public override void PostFileRead(global::SDK.DataProvision.Interfaces.IFileData<DummyHeaderData, BackupActivityRecord> fileData) {
        foreach (var row in fileData.Rows) {
          // "\\\\" is two backslash characters and @"\" is one, so every doubled separator in the
          // stored path collapses. For example, Data\\Backup becomes Data\Backup.
          row.BackupPath = row.BackupPath.Replace("\\\\", @"\");
        }
      }

      #endregion


    }
  }
}
