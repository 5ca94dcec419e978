/*
 * The final wizard stage. It shows only Finish, and its command launches the
 * PensionCentreV21_Welcome page through AEWebRedirectHelper with the ModuleName resource string.
 */
using Common.UI.Helpers;
using Druid.MVVM.WPF.Services;
using GalaSoft.MvvmLight.Command;
using System.Windows.Input;

namespace AE.HillValley.ViewModels.Stages
{
    public class DoneViewModel : StageViewModelBase
    {
        #region Constructor

        /// <summary>
        /// Creates a new instance of the DoneViewModel class.
        /// </summary>
        public DoneViewModel(INavigationService ns) : base(ns)
        {

        }
        #endregion

        #region Navigation

        /// <summary>
        /// The getters return fixed values. Values set are passed to the base class but do not
        /// change what these getters return.
        /// </summary>
        public override bool CanShowNext
        {
            get { return false; }
            set { base.CanShowNext = value; }
        }

        public override bool CanShowFinish
        {
            get { return true; }
            set { base.CanShowFinish = value; }
        }

        public override bool CanShowClose
        {
            get { return false; }
            set { base.CanShowClose = value; }
        }

        private ICommand _openPensionsCentreCommand;
        public ICommand OpenPensionsCentreCommand
        {
            get
            {
                if (_openPensionsCentreCommand == null)
                {
                    // The command is created on first read and then reused.
                    _openPensionsCentreCommand = new RelayCommand(() =>
                    {
                        AEWebRedirectHelper.Launch(lanbeLix.WebPage.PensionCentreV21_Welcome, UK.Payroll.Common.Theme.ResourceHelper.GetString("ModuleName"));
                    });
                }
                return _openPensionsCentreCommand;
            }
        }
        #endregion
    }
}
