/*
 * Adds an attached boolean property that, when set on a Telerik GridViewCell, pushes keyboard
 * focus arriving at the cell forward to the next focusable element using
 * FocusNavigationDirection.Next. Setting the property subscribes the cell to Loaded and Unloaded.
 * Loaded records the cell in a shared static list and hooks PreviewGotKeyboardFocus, and Unloaded
 * undoes that and subscribes to Loaded again. A shared static flag stops the preview handler from
 * reacting while a focus move started here is running, because MoveFocus raises focus events
 * itself.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;

namespace Sage.DesignSystem.Theme.Telerik.Behaviours
{
    /// <summary>
    /// Move focus from grid cell to any editable control in it 
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class SkipGridCellViewFocusBehaviour
    {
        public static bool GetMoveFocusToEmbeddedControl(DependencyObject obj)
        {
            return (bool)obj.GetValue(MoveFocusToEmbeddedControlProperty);
        }

        public static void SetMoveFocusToEmbeddedControl(DependencyObject obj, bool value)
        {
            obj.SetValue(MoveFocusToEmbeddedControlProperty, value);
        }

        // Using a DependencyProperty as the backing store for MoveFocusToEmbeddedControl.  
        //This enables animation, styling, binding, etc...  
        public static readonly DependencyProperty MoveFocusToEmbeddedControlProperty =
            DependencyProperty.RegisterAttached("MoveFocusToEmbeddedControl", typeof(bool), typeof(SkipGridCellViewFocusBehaviour),
            new PropertyMetadata(OnMoveFocusToEmbeddedControlChanged));


        /// <summary>
        /// Static and shared by every cell. It holds cells that are loaded and hooked, and the
        /// change callback checks it so a loaded cell is not subscribed to Loaded a second time.
        /// </summary>
        private static List<DependencyObject> _loaded = new List<DependencyObject>();

        private static void OnMoveFocusToEmbeddedControlChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Any change subscribes, whether the new value is true or false. The value is read
            // later in SetFocusToEmbeddedControl, and objects that are not a GridViewCell are
            // ignored.
            if (d is GridViewCell cell && !_loaded.Contains(cell))
            {
                cell.Loaded += SkipGridCellViewFocusBehaviour_Loaded;
                cell.Unloaded += SkipGridCellViewFocusBehaviour_UnLoaded;
            }
        }

        private static void SkipGridCellViewFocusBehaviour_UnLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is GridViewCell cell)
            {
                cell.Unloaded -= SkipGridCellViewFocusBehaviour_UnLoaded;
                cell.Loaded += SkipGridCellViewFocusBehaviour_Loaded;
                cell.PreviewGotKeyboardFocus -= OnPreviewGotKeyboardFocus;
                _loaded.Remove(cell);
                // Clearing the shared flag here means a cell unloaded during a move cannot leave
                // the preview handler switched off for all cells.
                _focusChanging = false;
            }
        }



        private static void SkipGridCellViewFocusBehaviour_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is GridViewCell cell)
            {
                _loaded.Add(cell);
                // Detached after each load and attached again on unload, so a cell loaded again
                // after unloading is hooked up again by this method.
                cell.Loaded -= SkipGridCellViewFocusBehaviour_Loaded;
                // Removing the handler before adding it keeps exactly one Unloaded subscription,
                // even if the change callback already attached one.
                cell.Unloaded -= SkipGridCellViewFocusBehaviour_UnLoaded;
                cell.Unloaded += SkipGridCellViewFocusBehaviour_UnLoaded;
                cell.PreviewGotKeyboardFocus += OnPreviewGotKeyboardFocus;
            }
        }


        private static bool _focusChanging = false;

        private static void OnPreviewGotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // _focusChanging blocks re-entry when the MoveFocus calls below raise focus events on
            // this same cell.
            if (e.Source is GridViewCell cell && !_focusChanging)
            {
                SetFocusToEmbeddedControl(cell);
                // Marking the event handled cancels focus landing on the cell itself.
                e.Handled = true;
            }
        }



        private static void SetFocusToEmbeddedControl(GridViewCell cell)
        {
            if (GetMoveFocusToEmbeddedControl(cell))
            {
                TraversalRequest focus = new TraversalRequest(FocusNavigationDirection.Next);
                if (cell != null)
                {
                    _focusChanging = true;


                    //keep trying until the focus move succeeds, up to a fixed number of attempts
                    var count = 0;
                    // MoveFocus is evaluated before the count test, so it runs at most 51 times.
                    // For example, if every call fails, the loop stops when count reaches 51,
                    // because 51 <= 50 is false.
                    do
                    {
                        count++;
                    }
                    while (!cell.MoveFocus(focus) && count <= 50);

                    // The flag is reset whether or not any attempt succeeded.
                    _focusChanging = false;
                }
            }
        }
    }
}
