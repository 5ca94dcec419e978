/*
 * Code-behind for the worker postponement view; it only loads its XAML layout.
 */
using System.Diagnostics.CodeAnalysis;

namespace AE.UI.Views
{
    [ExcludeFromCodeCoverage]
    public partial class WorkerPostponementView
    {
        public WorkerPostponementView()
        {
            this.InitializeComponent();
        }
    }
}
