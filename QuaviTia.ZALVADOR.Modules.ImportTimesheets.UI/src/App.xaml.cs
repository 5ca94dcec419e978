/*
 * Declares the WPF application class, with no members of its own.
 */
using System.Windows;

namespace ImportTimesheets.UI
{
    public class App : Application
    {
    }
}
