/*
 * Wraps one employee's pension-scheme DTO so it can be selected and records how the employee
 * joined that scheme. Setting HowJoinedStatus, either directly or by picking an entry in
 * HowJoinedStatusList, marks the matching list item selected. It also derives AEStatus and
 * ContractuallyEnrolled and refreshes whether the active-membership date is editable. Validation
 * reports either a missing status or a false HowJoinedStatusSelectionIsValid flag, which other
 * code sets.
 */
using AE.HillValley.ViewModels;
using AECommon.Helpers;
using AECommon.Wrappers;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.Validation;
using SDK.API.Interfaces.Enumerations;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AE.HillValley.Wrappers
{
    public class EmployeePensionWrapper : SelectableWrapperBase<EmployeePensionDTO>
    {
        private readonly Dictionary<OrganiseDataEnum, SelectableEnumInfoList<HowJoinedSchemeStatusEnum>> _statusLists =
            new Dictionary<OrganiseDataEnum, SelectableEnumInfoList<HowJoinedSchemeStatusEnum>>();
        private SelectableEnumInfoList<HowJoinedSchemeStatusEnum> _howJoinedStatusList;
        private HowJoinedSchemeStatusEnum _howJoinedStatus;
        private bool _howJoinedStatusSelectionIsValid;
        private DateTime? _activeMembershipAchieved;

        public DateTime? ActiveMembershipAchieved
        {
            get
            {
                return _activeMembershipAchieved;
            }
            set
            {
                Set(() => ActiveMembershipAchieved, ref _activeMembershipAchieved, value);
            }
        }
        /// <summary>
        /// Derived from HowJoinedStatus by MapAEStatus, though it can also be set directly.
        /// </summary>
        public AutoEnrolmentStatus AEStatus { get; set; }
        public string AeStatusDescription
        {
            get
            {
                return AEStatus.Description();
            }
        }
        [MethodValidation]
        public HowJoinedSchemeStatusEnum HowJoinedStatus
        {
            get
            {
                return _howJoinedStatus;
            }
            set
            {
                // The follow-up steps run only when Set reports a change, which also ends the
                // round trip with the list callback that sets this property again.
                if (Set(() => HowJoinedStatus, ref _howJoinedStatus, value))
                {
                    // Keeps the list's selection in step when the status is set in code; None is
                    // not in the list, so nothing is selected for it.
                    var selectedItemList = HowJoinedStatusList.FirstOrDefault(s => s.Value.Value == value);

                    if (selectedItemList != null)
                    {
                        selectedItemList.IsSelected = true;
                    }

                    // AEStatus must be updated before the flag below, which is computed from it.
                    AEStatus = MapAEStatus(value);

                    // The editable state depends on HowJoinedStatus, so bound views must re-read
                    // it here.
                    this.RaisePropertyChanged(() => IsActiveMembershipAchievedEnabled);

                    // True only for Contractual, the one status that maps to
                    // ContractuallyEnrolled.
                    ContractuallyEnrolled = AEStatus == AutoEnrolmentStatus.ContractuallyEnrolled;

                }
            }
        }
        public DateTime? JoinedScheme { get; set; }
        public DateTime? LeftScheme { get; set; }
        public DateTime? OptOutRequestReceived { get; set; }
        public int Reference { get; set; }
        public string SchemeDescription { get; set; }
        public bool ContractuallyEnrolled { get; set; }
        public bool IsActiveMembershipAchievedEnabled
        {
            get
            {
                return HowJoinedStatus == HowJoinedSchemeStatusEnum.AutoEnrolled
                    || HowJoinedStatus == HowJoinedSchemeStatusEnum.OptedIn;
            }
        }
        public bool HowJoinedStatusSelectionIsValid
        {
            get { return _howJoinedStatusSelectionIsValid; }
            set
            {
                // Re-validates only when the flag turns true, so an existing selection error can
                // clear; turning it false does not trigger validation here.
                if (Set(() => HowJoinedStatusSelectionIsValid, ref _howJoinedStatusSelectionIsValid, value))
                {
                    if (value)
                    {
                        Validate();
                    }
                }
            }
        }

        public SelectableEnumInfoList<HowJoinedSchemeStatusEnum> HowJoinedStatusList
        {
            get
            {
                // Built on first access. Picking an item calls back into the HowJoinedStatus
                // setter, and None is passed as the value to leave out.
                return _howJoinedStatusList
                   ?? (_howJoinedStatusList
                   = new SelectableEnumInfoList<HowJoinedSchemeStatusEnum>(value => HowJoinedStatus = value, null, new[] { HowJoinedSchemeStatusEnum.None }));
            }
        }


        /// <summary>
        /// Ignores propertyName, so every property gets the same status check.
        /// </summary>
        public override string IsPropertyValid(string propertyName)
        {
            return ValidateStatus();
        }

        public string ValidateStatus()
        {
            // With validation disabled, this always returns an empty string.
            if (IsValidationEnabled)
            {
                // Checked first, so a missing status is reported even when the selection flag is
                // also false.
                if (HowJoinedStatus == HowJoinedSchemeStatusEnum.None)
                {
                    return "Please choose a status";
                }
                if (!HowJoinedStatusSelectionIsValid)
                {
                    return "Only one pension scheme per employee can be Auto Enrolled";
                }
            }
            return string.Empty;
        }

        public EmployeePensionWrapper(EmployeePensionDTO dto)
            : base(dto)
        {
        }

        /// <summary>
        /// Joined maps to Postponed and OptedIn to OptOut; None and any other value fall through to
        /// AutoEnrolmentStatus.None.
        /// </summary>
        private AutoEnrolmentStatus MapAEStatus(HowJoinedSchemeStatusEnum howJoinedStatus)
        {
            switch (howJoinedStatus)
            {
                case HowJoinedSchemeStatusEnum.AutoEnrolled:
                    return AutoEnrolmentStatus.AutoEnrolled;
                case HowJoinedSchemeStatusEnum.Contractual:
                    return AutoEnrolmentStatus.ContractuallyEnrolled;
                case HowJoinedSchemeStatusEnum.Joined:
                    return AutoEnrolmentStatus.Postponed;
                case HowJoinedSchemeStatusEnum.OptedIn:
                    return AutoEnrolmentStatus.OptOut;

            }
            return AutoEnrolmentStatus.None;
        }

    
    }
}
