/*
 * Keeps a window's state and bounds in an application settings entry: Loaded restores them, and
 * Closed writes and saves them. Each handler detaches itself after its first run, so one monitor
 * call gives one restore and one save. The settings object and key sit in static fields shared by
 * every monitored window, so the latest MonitorWindowPosition call decides where all of them read
 * and write.
 */
using System;
using System.Configuration;
using System.Globalization;
using System.Windows;

namespace Common.UI.Helpers {
    public static class WindowPositionSettingsExtension {
        static ApplicationSettingsBase _settings;
        static string _key;

        /// <summary>
        /// Settings and key are stored even when window is null, replacing any earlier pair.
        /// </summary>
        public static void MonitorWindowPosition(this Window window, ApplicationSettingsBase settings, string settingKey) {
            if (window != null) {
                window.Loaded += WindowOnLoaded;
                window.Closed += WindowOnClosed;
            }

            _settings = settings;
            _key = settingKey;
        }

        public static void UnMonitorWindowPosition(this Window window) {
            if (window != null) {
                window.Loaded -= WindowOnLoaded;
                window.Closed -= WindowOnClosed;
            }
            // The settings stay, as other monitored windows still share them.
        }

        /// <summary>
        /// Detaching first limits the restore to one run per subscription.
        /// </summary>
        static void WindowOnLoaded(object sender, RoutedEventArgs routedEventArgs) {
            ((Window)sender).Loaded -= WindowOnLoaded;
            LoadWindowPosition((Window)sender);
        }

        static void WindowOnClosed(object sender, EventArgs eventArgs) {
            ((Window)sender).Closed -= WindowOnClosed;
            SaveWindowPosition((Window)sender);
        }

        static void SaveWindowPosition(Window window){
            // Field order is state, top, left, height, width, e.g. "Normal,100,200,600,800"; the
            // invariant culture keeps decimal commas out of the comma-separated fields.
            string windowPosition = string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3},{4}", window.WindowState, window.Top, window.Left, window.ActualHeight, window.ActualWidth);
            _settings[_key] = windowPosition;
            _settings.Save();
        }

        static void LoadWindowPosition(Window window) {
            // A missing or empty entry leaves the window as created; an unknown state name makes
            // Enum.Parse throw.
            var windowPosition = _settings[_key] as string;
            if (!string.IsNullOrEmpty(windowPosition)) {
                string[] values = windowPosition.Split(',');
                WindowState windowState = (WindowState) Enum.Parse(typeof(WindowState), values[0]);
                // Maximized restores only the state and keeps the window's own bounds; a saved
                // Minimized state applies nothing.
                if (windowState == WindowState.Maximized) {
                    window.WindowState = WindowState.Maximized;
                    return;
                }
                if (windowState == WindowState.Normal) {
                    window.WindowState = WindowState.Normal;
                    // Manual placement lets the parsed Top and Left take effect.
                    window.WindowStartupLocation = WindowStartupLocation.Manual;
                    window.Top = double.Parse(values[1], CultureInfo.InvariantCulture);
                    window.Left = double.Parse(values[2], CultureInfo.InvariantCulture);
                    window.Height = double.Parse(values[3], CultureInfo.InvariantCulture);
                    window.Width = double.Parse(values[4], CultureInfo.InvariantCulture);
                    SizeToFit(window);
                    MoveIntoView(window);
                }
            }
        }
        /// <summary>
        /// Caps each dimension at the virtual screen, the area spanning all monitors.
        /// </summary>
        static void SizeToFit(Window window) {
            if (window.ActualHeight > SystemParameters.VirtualScreenHeight) {
                window.Height = SystemParameters.VirtualScreenHeight;
            }
            if (window.ActualWidth > SystemParameters.VirtualScreenWidth) {
                window.Width = SystemParameters.VirtualScreenWidth;
            }
        }
        static void MoveIntoView(Window window) {
            // Pulls the window back when over half of it lies past the bottom edge: screen 1080,
            // Top 900, height 400 gives 900+200>1080, so Top becomes 680.
            if (window.Top + window.ActualHeight / 2 > SystemParameters.VirtualScreenHeight) {
                window.Top = SystemParameters.VirtualScreenHeight - window.ActualHeight;
            }
            if (window.Left + window.ActualWidth / 2 > SystemParameters.VirtualScreenWidth) {
                window.Left = SystemParameters.VirtualScreenWidth - window.ActualWidth;
            }
            // Negative offsets are clamped last, so the top and left edges take priority over the
            // bottom and right adjustment.
            if (window.Top < 0) {
                window.Top = 0;
            }
            if (window.Left < 0) {
                window.Left = 0;
            }
        }
    }
}
