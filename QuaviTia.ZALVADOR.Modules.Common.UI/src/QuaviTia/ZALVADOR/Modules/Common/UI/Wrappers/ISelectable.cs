/*
 * Marks an item whose selected state can be read and set.
 */
namespace QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers
{
    public interface ISelectable
    {
        bool IsSelected { get; set; }
    }
}
