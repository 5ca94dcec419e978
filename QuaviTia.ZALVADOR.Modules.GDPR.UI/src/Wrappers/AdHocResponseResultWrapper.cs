/*
 * Wraps an ad hoc response result for selection, with the area, column and actual result text set
 * separately from the record.
 */
namespace GDPR.UI.Wrappers
{
    using AppServices.Interfaces.DTOs;
    using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

    public class AdHocResponseResultWrapper : SelectableWrapperBase<AdHocResponseResultDTO>
    {
        public AdHocResponseResultWrapper(AdHocResponseResultDTO dto) : base(dto)
        {
        }

        public string Area { get; set; }

        public string Column { get; set; }

        public string ActualResult { get; set; }
    }
}
