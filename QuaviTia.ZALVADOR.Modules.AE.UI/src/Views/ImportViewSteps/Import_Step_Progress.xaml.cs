/*
 * Code-behind for the import progress step view; it only loads its XAML-defined layout in the
 * constructor.
 */
using System.Windows;
using System.Windows.Controls;
using AE.UI.ViewModels;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight;

namespace AE.UI.Views.ImportViewSteps
{
    public partial class Import_Step_Progress 
    {
        public Import_Step_Progress()
        {
            InitializeComponent();
        }
    }
}
