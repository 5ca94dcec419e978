namespace Common.UI.CustomControls
{
    using System.Windows;
    using Druid.MVVM.WPF.View;

    /// <summary>
    /// A view shown as a dialog: in a window of its own, owned by the given window (when that is
    /// a view), modal unless asked otherwise. Navigation shows it through ShowView, so a subclass
    /// can choose the owner.
    /// </summary>
    public class DialogControl : BaseUserControl
    {
        public override void Show(IView owner, bool isModal)
        {
            ShowView(owner?.GetParentView() as Window, isModal);
        }

        public virtual void ShowView(Window owner, bool isModal = true)
        {
            base.Show(owner as IView, isModal);
        }
    }
}
