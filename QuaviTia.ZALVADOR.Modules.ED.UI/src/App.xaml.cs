/*
 * WPF application class whose constructor performs no setup.
 */
using System.Windows;

namespace ED.UI
{
    public class App : Application
    {
        public App()
        {
        }
    }
}
