/*
 * Wraps a data check response for selection and adds display fields that are set separately.
 */
namespace GDPR.UI.Wrappers
{
    using AppServices.Interfaces.DTOs;
    using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
    public class DataCheckWrapper : SelectableWrapperBase<DataCheckResponseDTO>
    {
        public DataCheckWrapper(DataCheckResponseDTO dto) : base(dto)
        {
        }

        public string RecordType { get; set; }

        /// <summary>
        /// This is computed on each read, so a Reference of 42 reads "Employee 42".
        /// </summary>
        public string EmployeeAffected => $"Employee {Reference}";

        public string Details { get; set; }

        public int Reference { get; set; }
    }
}
