using System.Diagnostics.CodeAnalysis;
using Prism.Services.Dialogs;

namespace QuaviTia.Payroll.UI.Common.CustomControls;

[ExcludeFromCodeCoverage]
internal static class ISageDialogWindowExtensions
{
    /// <summary>
    /// Retrieves the DialogAware instance given an IDialogWindow
    /// </summary>
    internal static IDialogAware GetDialogViewModel(this IDialogWindow dialogWindow)
    {
        // The cast throws if the DataContext is set but is not an IDialogAware.
        return (IDialogAware)dialogWindow.DataContext;
    }
}
