using System;
using System.Windows;
using System.Windows.Controls;

namespace Sage.DesignSystem.Theme
{
    /// <summary>
    ///   Tooltip attached properties
    ///   Used to automatically add styles based on the state of the element
    /// </summary>
    public static class ToolTipProperties
    {
        #region Enums

        /// <summary>
        ///   Enum to define type of style we wish to use for the tooltip
        /// </summary>
        public enum ToolTipState
        {
            Info,
            Error,

            // The names the wrappers give the same styles.
            DEFAULT = Info,
            ERROR = Error
        }

        #endregion Enums

        #region Attached Properties

        /// <summary>
        ///   Identifies the Style property
        /// </summary>
        public static readonly DependencyProperty StyleProperty;

        /// <summary>
        ///   Sets the Style attached property
        /// </summary>
        /// <param name="target">The object to which the property is attached</param>
        /// <param name="value">The property value</param>
        public static void SetStyle(DependencyObject target, ToolTipState value)
        {
            target.SetValue(StyleProperty, value);
        }

        /// <summary>
        ///   Gets the Style attached property
        /// </summary>
        /// <param name="target">The object to which the property is attached</param>
        /// <returns>The property value</returns>
        public static ToolTipState GetStyle(DependencyObject target)
        {
            return (ToolTipState)target.GetValue(StyleProperty);
        }

        #endregion Attached Properties

        /// <summary>
        /// The class handler is registered once, when this type is first touched, and from then on
        /// covers every UIElement in the process.
        /// </summary>
        static ToolTipProperties()
        {
            // Style
            StyleProperty = DependencyProperty.RegisterAttached(
                "Style",
                typeof(ToolTipState),
                typeof(ToolTipProperties),
                new PropertyMetadata(ToolTipState.Info));

            // Class handlers run before instance handlers, so the style state is set before the
            // tooltip opens.
            EventManager.RegisterClassHandler(typeof(UIElement), ToolTipService.ToolTipOpeningEvent, new ToolTipEventHandler(OnToolTipOpening));
        }

        /// <summary>
        /// Allows styling for base Window tool-tips (primarily used for Office ribbon)
        /// </summary>
        /// <param name="sender">Sender is the <see cref="UIElement"/> with the <see cref="ToolTipService"/> attached properties set.</param>
        private static void OnToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // In rare cases, the sender isn't an FrameworkElement -- this occurred when hovering over Office Ribbon Dropdown toggles
            if(sender is FrameworkElement element && !(sender is ToolTip) && element.ToolTip != null && (!(element.ToolTip is string) || !string.IsNullOrWhiteSpace((string)element.ToolTip))) {
                var tooltip = ToolTipService.GetToolTip(element) as ToolTip;

                // A plain content tooltip, such as text, is wrapped in a real ToolTip once and
                // stored back, so later openings reuse it and it can carry the attached state.
                if(tooltip == null) {
                    tooltip = new ToolTip { Content = element.ToolTip };
                    ToolTipService.SetToolTip(element, tooltip);
                }

                // Copies the element's state (Info by default) onto the tooltip so tooltip styles
                // can trigger on Info or Error.
                tooltip.SetValue(StyleProperty, GetStyle(element));
            }
        }
    }
}
