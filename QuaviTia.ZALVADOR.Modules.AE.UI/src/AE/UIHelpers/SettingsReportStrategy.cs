/*
 * Builds the rows for the automatic enrolment settings report. GetAdditionalReportData reads each
 * setting from the auto enrolment service and lets a same-keyed entry in the passed report items
 * take its place, using the FindValue and FindStructValue lookups. It returns one summary row
 * followed by one row per pension scheme override. The lookups only see the items when the
 * sequence is a set of string-keyed object pairs; otherwise every value comes from the service.
 */
using SDK.API.Interfaces.Enumerations;
using SDK.API.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Reporting.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using System;

namespace AE.UIHelpers
{
    /// <summary>
    /// Strategy for reporting on automatic enrolment settings
    /// </summary>
    public class SettingsReportStrategy : Common.UI.Reporting.IReportStrategy
    {
        /// <summary>
        /// The name of the report
        /// </summary>
        public const string REPORT_NAME = "settings.report";
        /// <summary>
        /// Headers for CSV file.
        /// </summary>
        public const string EXPORT_HEADERS = "";
        /// <summary>
        /// Keys looked up in the report items; an entry with one of these keys replaces the setting
        /// read from the service.
        /// </summary>
        public const string DEFAULT_PENSION_SCHEME = "DefaultPensionScheme";
        public const string GROUP_EMPLOYEES_BY = "GroupEmployeeBy";       
        public const string NEW_STARTER_POSTPONEMENT = "NewStarterPostponement";
        public const string PAY_SPIKE_POSTPONEMENT = "PaySpikePostponement";
        public const string TWENTY_SECOND_POSTPONEMENT = "TwentySecondPostponement";
        public const string TPR_STAGING_DATE = "TPRStagingDate";
        public const string PENSION_SCHEME_OVERRIDES = "PensionSchemeOverrides";
        /// <summary>
        /// Supplies every default setting and the cost centre, department and override lists; set
        /// once by the constructor.
        /// </summary>
        private IAppServiceAE _aeService;

        public SettingsReportStrategy(IAppServiceAE aeService)
        {
            _aeService = aeService;
        }

        public string GetReportName()
        {
            return REPORT_NAME;
        }

        public string GetExportHeaders()
        {
            return EXPORT_HEADERS;
        }

        public int[] GetReferences<T>(System.Collections.Generic.IEnumerable<T> reportItems)
        {
            return null;
        }

        /// <summary>
        /// Returns the value of the first item whose key equals id, converted with as, or
        /// defaultValue when nothing matches or the items are not string-keyed object pairs. A
        /// match always wins, so a matching entry whose value is null or of another type yields
        /// null, not the default.
        /// </summary>
        private Q FindValue<T, Q>(string id, System.Collections.Generic.IEnumerable<T> reportItems, Q defaultValue) where Q : class
        {
            Q data = defaultValue;
            var items = reportItems as IEnumerable<KeyValuePair<string, object>>;
            if (items != null)
            {
                var results = items.Where(item => item.Key == id);
                foreach (KeyValuePair<string, object> result in results)
                {
                    data = result.Value as Q;
                    break;                   
                }
            }
            return data;
        }

        /// <summary>
        /// Nullable form of the lookup: the first matching entry decides, a null value gives null
        /// and any other value is unboxed to Q, so a boxed value of another type throws
        /// InvalidCastException. With no match, defaultValue is returned.
        /// </summary>
        private Q? FindValue<T, Q>(string id, System.Collections.Generic.IEnumerable<T> reportItems, Q? defaultValue) where Q : struct
        {
            Q? data = defaultValue;
            var items = reportItems as IEnumerable<KeyValuePair<string, object>>;
            if (items != null)
            {
                var results = items.Where(item => item.Key == id);
                foreach (KeyValuePair<string, object> result in results)
                {
                    if (result.Value != null)
                    {
                        data = (Q)result.Value;
                        break;
                    }
                    else
                    {
                        data = null;
                        break;
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Returns the first matching value that unboxes to Q, otherwise defaultValue. A failed
        /// unbox, including one of a null value, is swallowed and the search moves to the next
        /// entry with that key; entries (id, null) then (id, 3) give 3 when Q is int.
        /// </summary>
        private Q FindStructValue<T, Q>(string id, System.Collections.Generic.IEnumerable<T> reportItems, Q defaultValue) where Q : struct
        {
            Q data = defaultValue;
            var items = reportItems as IEnumerable<KeyValuePair<string, object>>;
            if (items != null)
            {
                var results = items.Where(item => item.Key == id);
                foreach (KeyValuePair<string, object> result in results)
                {
                    try
                    {
                        data = (Q)result.Value;
                        break;
                    }
                    catch (Exception)
                    {
                        // do nothing
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Constructs AdditionalReportDataDTOs from the given reportItems which are to be displayed in the report.
        /// </summary>
        /// <param name="reportItems">The passed in Additional Report Data.</param>
        /// <seealso cref="Reporting.AppServices.Interfaces.AdditionalReportDataDTO"/>
        /// <returns>A collection of AdditionalReportDataDTO</returns>
        public System.Collections.Generic.ICollection<AdditionalReportDataDTO> GetAdditionalReportData<T>(System.Collections.Generic.IEnumerable<T> reportItems)
        {
            // Rows are added in order: first the general settings row with Bool1 false, then one
            // row with Bool1 true for each scheme override.
            var vals = new System.Collections.ObjectModel.Collection<AdditionalReportDataDTO>();

            var reportData = new AdditionalReportDataDTO() { Bool1 = false }; // default        
            // Each service getter runs as the default argument before the lookup, so the service
            // is queried even when the report items supply the value.
            var tprStagingDate = FindValue(TPR_STAGING_DATE, reportItems, _aeService.SettingsOperations.GetTPRStagingDate().Data);
            reportData.Date1 = tprStagingDate;
            // The due date is derived from the resolved staging date, so a staging date passed in
            // the items also changes Date4.
            reportData.Date4 = _aeService.SettingsOperations.GetTPRRegistrationDueDate(tprStagingDate).Data;
            
            reportData.Text1 = Druid.MVVM.WPF.Helpers.EnumHelper.GetEnumDescription(FindStructValue(NEW_STARTER_POSTPONEMENT, reportItems, _aeService.SettingsOperations.GetNewStarterPostponementOption().Data));
            reportData.Text2 = Druid.MVVM.WPF.Helpers.EnumHelper.GetEnumDescription(FindStructValue(PAY_SPIKE_POSTPONEMENT, reportItems, _aeService.SettingsOperations.GetPaySpikePostponementOption().Data));
            reportData.Text3 = Druid.MVVM.WPF.Helpers.EnumHelper.GetEnumDescription(FindStructValue(TWENTY_SECOND_POSTPONEMENT, reportItems, _aeService.SettingsOperations.GetTwentySecondBirthdayPostponementOption().Data));

            var defaultPensionScheme = FindValue(DEFAULT_PENSION_SCHEME, reportItems, _aeService.SettingsOperations.GetDefaultPensionScheme().Data);
            
            // A null scheme, from the service or from a matching item of the wrong type, leaves
            // Text4 unset.
            if (defaultPensionScheme != null)
            {
                reportData.Text4 = defaultPensionScheme.PensionDescription;
            }

            // Bool2 is true for any grouping except None, and Bool3 only for CostCentre;
            // Department gives true and false. Both lines repeat the same service call and lookup.
            reportData.Bool2 = FindStructValue(GROUP_EMPLOYEES_BY, reportItems, _aeService.SettingsOperations.GetGroupEmployeesBy().Data) != GroupEmployeeOption.None;
            reportData.Bool3 = FindStructValue(GROUP_EMPLOYEES_BY, reportItems, _aeService.SettingsOperations.GetGroupEmployeesBy().Data) == GroupEmployeeOption.CostCentre;

            vals.Add(reportData);


            // set up the SchemeList
            var getSchemeListData = _aeService.SettingsOperations.GetPensionSchemeOverrides();
            var schemeOverrideList = Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<AECommon.Wrappers.PensionSchemeOverrideWrapper, PensionSchemeOverrideDTO>(getSchemeListData.Data).ToList();
            // A matching entry that is not this list type comes back null from the lookup, so the
            // ?? falls back to the service list.
            schemeOverrideList = FindValue(PENSION_SCHEME_OVERRIDES, reportItems, schemeOverrideList) ?? schemeOverrideList;
            // if cost centre selected then the list of available cost centres are all cost centres
            var costCenterList = Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<AECommon.Wrappers.CostCentreWrapper, CostCentreDTO>(_aeService.SettingsOperations.GetCostCentres().Data);
            // if dept selected then the list of available depts is all depts
            var deptList = Druid.MVVM.WPF.Wrappers.WrapperFactory.WrapObjects<AECommon.Wrappers.DepartmentWrapper, DepartmentDTO>(_aeService.SettingsOperations.GetDepartments().Data);
            // Each override gets the full cost centre or department list for its grouping, one
            // list instance shared by all overrides of that grouping; other groupings keep their
            // list.
            foreach (var scheme in schemeOverrideList)
            {
                // if group by is set to cost centre then set the available group by cost centre list to be all cost centres.
                if (scheme.GroupBy == GroupEmployeeOption.CostCentre)
                {
                    scheme.AvailableGroupByList = costCenterList;
                }
                // if group by is set to dept then set the available group bydept list to be all depts.
                else if (scheme.GroupBy == GroupEmployeeOption.Department)
                {
                    scheme.AvailableGroupByList = deptList;
                }

                // Text1 and Text3 come from the chosen group and Text2 from the scheme; a missing
                // selection leaves its fields null.
                reportData = new AdditionalReportDataDTO();
                reportData.Bool1 = true;
                if (scheme.GroupBySelection != null)
                {
                    reportData.Text1 = scheme.GroupBySelection.Name;
                    reportData.Text3 = scheme.GroupBySelection.ShortReference;
                }

                if (scheme.Scheme != null)
                {
                    reportData.Text2 = scheme.Scheme.PensionDescription;
                }

                vals.Add(reportData);
            }

            return vals;
        }
    }
}
