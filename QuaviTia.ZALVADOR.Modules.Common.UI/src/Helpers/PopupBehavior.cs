/*
 * An attached Subscribe property that opens a Popup while the mouse is over its PlacementTarget
 * and closes it when the mouse leaves, unless the popup holds mouse capture. On Loaded, the popup
 * is added to a shared static list and its target's mouse events are hooked. The mouse handlers
 * find the popup by scanning that list for the first entry whose PlacementTarget equals the
 * sender. On Unloaded the popup is unhooked, dropped from the list and set to hook again on its
 * next Loaded.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Common.UI.Helpers
{
    public static class PopupBehavior
    {
        /// <summary>
        /// One list shared by all subscribed popups; a popup stays in it from Loaded until
        /// Unloaded. If two popups share a target, the mouse handlers act only on the first one
        /// listed.
        /// </summary>
        private static readonly List<Popup> _popups = new List<Popup>();

        public static readonly DependencyProperty SubscribeProperty =
            DependencyProperty.RegisterAttached("Subscribe", typeof(bool), typeof(PopupBehavior), new PropertyMetadata(false, OnSubscribePropertyChanged));

        public static bool GetSubscribe(DependencyObject depObj)
        {
            return (bool)depObj.GetValue(SubscribeProperty);
        }

        public static void SetSubscribe(DependencyObject depObj, bool value)
        {
            depObj.SetValue(SubscribeProperty, value);
        }

        private static void OnSubscribePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var popup = depObj as Popup;
            Unhook(popup);
            // Unhook also removes any pending Loaded handler, so setting true repeatedly still
            // leaves only one.
            if (popup != null && e.NewValue is bool && (bool)e.NewValue)
                popup.Loaded += popup_loaded;
        }

        private static void Unhook(Popup popup)
        {
            if (popup != null)
            {
                popup.Unloaded -= PopupOnUnloaded;
                // A pending Loaded handler, re-added on unload, goes too, so no second one is added.
                popup.Loaded -= popup_loaded;
                // A popup without a PlacementTarget has no target handlers to remove.
                if (popup.PlacementTarget != null)
                {
                    popup.PlacementTarget.MouseEnter -= PlacementTargetOnMouseEnter;
                    popup.PlacementTarget.MouseLeave -= PlacementTargetOnMouseLeave;
                }
            }
        }

        private static void popup_loaded(object sender, RoutedEventArgs e)
        {
            var popup = sender as Popup;
            if (popup != null)
            {
                _popups.Add(popup);
                popup.Loaded -= popup_loaded;
                Hook(popup);
            }
        }

        private static void Hook(Popup popup)
        {
            if (popup != null)
            {
                popup.Unloaded += PopupOnUnloaded;
                // PlacementTarget must already be set when the popup loads, since it is
                // dereferenced here.
                popup.PlacementTarget.MouseEnter += PlacementTargetOnMouseEnter;
                popup.PlacementTarget.MouseLeave += PlacementTargetOnMouseLeave;
            }
        }

        private static void PlacementTargetOnMouseLeave(object sender, MouseEventArgs mouseEventArgs)
        {
            var uiElement = sender as UIElement;
            if (uiElement != null)
            {
                Popup popup = _popups.FirstOrDefault(p => p.PlacementTarget.Equals(uiElement));
                // A popup that holds mouse capture stays open, so leaving the target during an
                // interaction with the popup does not close it.
                if(popup != null && !popup.IsMouseCaptured)
                popup.IsOpen = false;
            }
        }

        private static void PopupOnUnloaded(object sender, RoutedEventArgs routedEventArgs)
        {
            var popup = sender as Popup;
            if (popup != null)
            {
                Unhook(popup);
                _popups.Remove(popup);
                // Re-arming Loaded hooks the popup again if it is reloaded later.
                popup.Loaded += popup_loaded;
            }
        }



        private static void PlacementTargetOnMouseEnter(object sender, MouseEventArgs mouseEventArgs)
        {
            var uiElement = sender as UIElement;
            if (uiElement != null)
            {
                Popup popup = _popups.FirstOrDefault(p => p.PlacementTarget.Equals(uiElement));
                if(popup != null) popup.IsOpen = true;
            }
        }


    }
}
