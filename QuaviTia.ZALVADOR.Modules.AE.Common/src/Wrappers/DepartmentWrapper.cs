using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Wrappers;

namespace AECommon.Wrappers
{
    /// <summary>
    /// Department Wrapper
    /// </summary>
    /// <seealso cref="Druid.MVVM.WPF.Wrappers.WrapperBase{Autoenrolment.AppServices.Interfaces.DTOs.DepartmentDTO}" />
    public class DepartmentWrapper : WrapperBase<DepartmentDTO>, IGroupBySelectable
    {
        /// <summary>
        /// Selection lives only in the wrapper and is not written to the DTO.
        /// </summary>
        private bool _isSelected;

        public DepartmentWrapper(DepartmentDTO dto)
            : base(dto) { }
        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name => DTO.DepartmentName;

        /// <summary>
        /// Gets or sets a value indicating whether this instance is selected.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is selected; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelected
        {
            get => _isSelected;
            set => this.Set(() => IsSelected, ref _isSelected, value);
        }
        
        /// <summary>
        /// Gets or sets the reference.
        /// </summary>
        /// <value>
        /// The reference.
        /// </value>
        public int Reference{ get; set; }
        /// <summary>
        /// Passes straight through to DepartmentReference, so both names always hold the same
        /// value.
        /// </summary>
        public string ShortReference { get => this.DepartmentReference; set => this.DepartmentReference = value; }
        public string DepartmentReference { get; set; }
    }
}
