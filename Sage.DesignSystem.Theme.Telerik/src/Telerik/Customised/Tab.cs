using System.Windows;
using Telerik.Windows.Controls;

namespace Sage.DesignSystem.Theme.Telerik.Telerik.Customised
{
    /// <summary>The design system's tab control; its items are the design system's tab items.</summary>
    public class Tab : RadTabControl
    {

        protected override DependencyObject GetContainerForItemOverride() => new TabItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is TabItem;
    }
}
