/*
 * Wraps a standard request record for selection, with reference, names and NI number set
 * separately from the wrapped record.
 */
namespace GDPR.UI.Wrappers
{
    using AppServices.Interfaces.DTOs;
    using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

    public class StandardRequestWrapper : SelectableWrapperBase<StandardRequestDTO>
    {
        public StandardRequestWrapper(StandardRequestDTO dto) : base(dto)
        {
        }

        public int Reference { get; set; }

        public string Forenames { get; set; }

        public string Surname { get; set; }

        public string NiNumber { get; set; }
    }
}
