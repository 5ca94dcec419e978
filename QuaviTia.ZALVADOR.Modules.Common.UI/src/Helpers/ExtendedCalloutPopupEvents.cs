/*
 * An attached Subscribe property that, when true on a Popup, gives it custom placement beside its
 * target and turns a Callout child's anchor toward the target. Hooking waits for Loaded. Once
 * hooked, the popup gets a placement callback with four candidate positions, and on each Opened
 * the anchor is picked from where the popup ended up. Unloaded unhooks it and waits for the next
 * Loaded to hook again. Any change of Subscribe unhooks first, and only a Popup is affected.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using Common.UI.CustomControls;

namespace Common.UI.Helpers
{
    public static class ExtendedCalloutPopupEvents
    {
        /// <summary>
        /// Used twice: to place the popup's top this far above the target's vertical centre, and in
        /// PopupOpening as the threshold that tells an upward-shifted placement apart.
        /// </summary>
        private const int DefaultVerticalOffset = 30;

        public static bool GetSubscribe(DependencyObject depObj)
        {
            return (bool)depObj.GetValue(SubscribeProperty);
        }

        public static void SetSubscribe(DependencyObject depObj, bool value)
        {
            depObj.SetValue(SubscribeProperty, value);
        }

        public static readonly DependencyProperty SubscribeProperty =
            DependencyProperty.RegisterAttached("Subscribe", typeof(bool), typeof(ExtendedCalloutPopupEvents), new PropertyMetadata(false, OnSubscribePropertyChanged));

        private static void OnSubscribePropertyChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            var popup = depObj as Popup;
            Unhook(popup);
            if (popup != null && e.NewValue is bool && (bool)e.NewValue)
                popup.Loaded += popup_loaded;
        }

        private static void popup_loaded(object sender, RoutedEventArgs e)
        {
            var popup = sender as Popup;
            if (popup != null)
            {
                // Hooking is deferred to Loaded and done once per load; Unloaded undoes it and
                // listens for the next Loaded to hook again.
                popup.Loaded -= popup_loaded;
                Hook(popup);
            }
        }

        private static void popup_Unloaded(object sender, RoutedEventArgs e)
        {
            var popup = sender as Popup;
            Unhook(popup);
            if (popup != null)
            {
                // Removing before adding leaves exactly one pending Loaded handler, even if one
                // was already attached.
                popup.Loaded -= popup_loaded;
                popup.Loaded += popup_loaded;
            }
        }

        private static void Unhook(Popup popup)
        {
            if (popup != null)
            {
                popup.Unloaded -= popup_Unloaded;
                popup.Opened -= PopupOpening;
                popup.CustomPopupPlacementCallback = null;
            }
        }

        private static void Hook(Popup popup)
        {
            if (popup != null)
            {
                popup.Unloaded += popup_Unloaded;
                popup.Opened += PopupOpening;
                // WPF calls CustomPopupPlacementCallback only when Placement is Custom.
                popup.Placement = PlacementMode.Custom;
                popup.CustomPopupPlacementCallback = status_popup;
            }
        }


        /// <summary>
        /// The child's origin is mapped into the target's coordinates. Negative X means the popup
        /// sits left of the target, so the anchor goes on the right. Y below -30 means one of the
        /// lower-anchored placements was used. Example: target height 20 and popup height 100 in
        /// the fourth placement give X negative and Y = -60, so RightBottom. The first placement
        /// gives Y = -20, so LeftTop.
        /// </summary>
        public static void PopupOpening(object sender, System.EventArgs e)
        {
            var popup = sender as Popup;
            var callout = popup.Child as Callout;

            if (callout != null)
            {
                var popupLocaton = popup.PlacementTarget;

                var point = popup.Child.TranslatePoint(new Point(0, 0), popupLocaton);

                if (point.X < 0 && point.Y < -DefaultVerticalOffset)
                {
                    callout.AnchorAlignment = AnchorAlignment.RightBottom;
                }
                else if (point.X < 0)
                {
                    callout.AnchorAlignment = AnchorAlignment.RightTop;
                }
                else if (point.X >= 0 && point.Y < -DefaultVerticalOffset)
                {
                    callout.AnchorAlignment = AnchorAlignment.LeftBottom;
                }
                else callout.AnchorAlignment = AnchorAlignment.LeftTop;
            }
        }

        /// <summary>
        /// Candidates in order of preference, with offsets measured from the target's top-left:
        /// right, then left, with the popup's top 30 above the target's centre; then right, then
        /// left, with its bottom 30 below that centre. WPF uses the first that fits on screen.
        /// Example: target height 20 gives Y = -(30 - 10) = -20 for the first. Popup height 100
        /// gives Y = -(100 - 30 - 10) = -60 for the third. The +1 leaves a one-unit gap.
        /// </summary>
        public static CustomPopupPlacement[] status_popup(System.Windows.Size popupSize, System.Windows.Size targetSize, System.Windows.Point offset)
        {
            return new CustomPopupPlacement[]
            {
                new CustomPopupPlacement(new Point(targetSize.Width + 1 , -(DefaultVerticalOffset - targetSize.Height/2)), PopupPrimaryAxis.Horizontal),
                new CustomPopupPlacement(new Point(-(popupSize.Width + 1), -(DefaultVerticalOffset - targetSize.Height/2)), PopupPrimaryAxis.Horizontal),
                new CustomPopupPlacement(new Point(targetSize.Width + 1, -(popupSize.Height - DefaultVerticalOffset - targetSize.Height/2)), PopupPrimaryAxis.Vertical),
                new CustomPopupPlacement(new Point(-(popupSize.Width + 1), -(popupSize.Height - DefaultVerticalOffset - targetSize.Height/2)), PopupPrimaryAxis.Vertical), 
            };
        }
    }
}
