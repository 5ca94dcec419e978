/*
 * Declares the WPF application class, which adds no behaviour of its own.
 */
using System.Windows;

namespace AE.UI
{
    public class App : Application
    {
     
    }
}
