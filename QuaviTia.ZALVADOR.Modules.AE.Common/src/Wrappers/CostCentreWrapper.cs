using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;

namespace AECommon.Wrappers
{
    /// <summary>
    /// Cost Centre Wrapper
    /// </summary>
    /// <seealso cref="Druid.MVVM.WPF.Wrappers.WrapperBase{Autoenrolment.AppServices.Interfaces.DTOs.CostCentreDTO}" />
    public class CostCentreWrapper : WrapperBase<CostCentreDTO>, IGroupBySelectable
    {
        /// <summary>
        /// Selection is held here, not on the DTO, so it never reaches the cost centre data.
        /// </summary>
        private bool _isSelected;

        public CostCentreWrapper(CostCentreDTO dto)
            : base(dto)
        {
        }
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name => DTO.Name;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get => _isSelected;
            set => Set(() => IsSelected, ref _isSelected, value);
        }

        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public int Reference { get; set; }
        /// <summary>
        /// Kept separate from Reference; the department wrapper maps this member to its own
        /// reference field.
        /// </summary>
        public string ShortReference { get; set; }
    }
}
