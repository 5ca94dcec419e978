/*
 * Binds one pension scheme override to a cost-centre or department group and to a scheme, and
 * tracks it against the wrapped DTO. GroupBy is fixed from the DTO at construction and picks the
 * wording of the selection prompt. Group items carry an IsSelected flag that marks them as taken:
 * choosing a group releases the previous item and claims the new one, and FilteredGroupByList
 * hides taken items except this wrapper's own. Save writes the chosen reference back to the DTO.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Validation;
using Druid.MVVM.WPF.Wrappers;
using SDK.API.Interfaces.Enumerations;

namespace AECommon.Wrappers
{
    public class PensionSchemeOverrideWrapper : WrapperBase<PensionSchemeOverrideDTO>
    {
        private int _groupReference;
        private IEnumerable<IGroupBySelectable> _availablegroupByList;
        private IGroupBySelectable _groupBySelection;
        private PensionSchemeDTO _scheme;
        private PensionSchemeWrapper _schemeWrapper;
        private GroupEmployeeOption _groupBy;

        public PensionSchemeOverrideWrapper(PensionSchemeOverrideDTO dto)
            : base(dto)
        {
            if (dto != null)
            {
                _groupBy = dto.GroupBy;
            }
        }

        public GroupEmployeeOption GroupBy
        {
            get { return _groupBy; }
        }

        public int GroupReference
        {
            get { return _groupReference; }
            set
            {
                // A change here is also announced for FilteredGroupByList, so bound lists re-read
                // it.
                if (Set(() => GroupReference, ref _groupReference, value))
                {
                    RaisePropertyChanged(() => FilteredGroupByList);
                }
            }
        }

        [MethodValidation]
        public PensionSchemeWrapper SchemeWrapper
        {
            get
            {
                return _schemeWrapper;
            }

            set
            {
                if (Set(() => SchemeWrapper, ref _schemeWrapper, value))
                {
                    // Keeps Scheme in step with the wrapper's DTO; assigning null leaves Scheme as
                    // it was.
                    if (value != null && Scheme != value.DTO)
                    {
                        Scheme = value.DTO;
                    }
                }
            }
        }

        public PensionSchemeDTO Scheme
        {
            get { return _scheme; }
            set { Set(() => Scheme, ref _scheme, value); }
        }

        public IEnumerable<IGroupBySelectable> AvailableGroupByList
        {
            get { return _availablegroupByList; }
            set
            {
                if (Set(() => AvailableGroupByList, ref _availablegroupByList, value))
                {
                    // Takes the initial selection from DTO.GroupReference by writing the field
                    // directly, so the found item is not flagged IsSelected, GroupReference is not
                    // updated and no change is raised for GroupBySelection; no match gives null.
                    _groupBySelection = value.Where(g => g.Reference == DTO.GroupReference).FirstOrDefault();
                }
            }
        }

        /// <summary>
        /// Keeps unflagged items plus the current selection; e.g. items 1 (taken), 2 (free) and 3
        /// (taken, selected here) give 2 and 3. AvailableGroupByList must be set before this is
        /// read.
        /// </summary>
        public IEnumerable<IGroupBySelectable> FilteredGroupByList
        {
            get
            {
                return AvailableGroupByList.Where(l => l.IsSelected == false || (GroupBySelection != null && l.Reference == GroupBySelection.Reference));
            }
        }

        [MethodValidation]
        public IGroupBySelectable GroupBySelection
        {
            get { return _groupBySelection; }
            set
            {
                // The old item is released before the new one is claimed, and setting
                // GroupReference also refreshes FilteredGroupByList. Choosing null releases the
                // old item but keeps the last GroupReference.
                if (value != GroupBySelection)
                {
                    if (GroupBySelection != null)
                    {
                        GroupBySelection.IsSelected = false;
                    }

                    _groupBySelection = value;

                    if (value != null)
                    {
                        GroupReference = value.Reference;
                        value.IsSelected = true;
                    }

                    RaisePropertyChanged(() => GroupBySelection);
                }
            }
        }

        protected override void Save(PensionSchemeOverrideDTO dto)
        {
            base.Save(dto);
            DTO.GroupReference = GroupBySelection == null ? 0 : GroupBySelection.Reference;
        }

        public override bool HasChanged
        {
            get
            {
                // Unchanged only when group option, reference and scheme all match the DTO;
                // schemes match when both are null or their UID values are equal, so one null and
                // one set counts as a change.
                if (GroupBy == DTO.GroupBy && GroupReference == DTO.GroupReference &&
                    ((Scheme == null && DTO.Scheme == null) || (Scheme != null && DTO.Scheme != null && Scheme.UID.Value == DTO.Scheme.UID.Value)))
                {
                    return false;
                }

                return true;
            }
        }

        public override string IsPropertyValid(string propertyName)
        {
            var result = string.Empty;

            if (propertyName == "GroupBySelection")
            {
                // CostCentre gets the Cost Centre prompt; every other option falls back to
                // Department.
                if (GroupBySelection == null)
                    result = string.Format("Select a {0}", GroupBy == SDK.API.Interfaces.Enumerations.GroupEmployeeOption.CostCentre ? "Cost Centre" : "Department");
            }

            if (propertyName == "SchemeWrapper")
            {
                if (SchemeWrapper == null)
                    result = "Select a pension";
            }

            return result;
        }
    }
}
