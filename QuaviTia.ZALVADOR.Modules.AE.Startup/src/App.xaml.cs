/*
 * WPF application class; its constructor adds no startup behaviour.
 */
using System.Windows;

namespace AE.HillValley
{
    public class App : Application
    {
        public App()
        {
        }
    }
}
