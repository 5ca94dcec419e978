using System;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.View
{
    /// <summary>
    /// A view (window or user control) bound to a view model. Views can host child views
    /// (ShowChild) and embedded views laid over their content (ShowEmbeddedView).
    /// </summary>
    public interface IView
    {
        /// <summary>The view model the view is bound to (its DataContext).</summary>
        IViewModel ViewModel { get; set; }

        /// <summary>The view this one is embedded in, if it is shown over another view's content.</summary>
        IView EmbeddingParent { get; set; }

        /// <summary>The outermost view holding this view (this view when it is not held by another).</summary>
        IView GetParentView();

        /// <summary>Shows a child view inside this view.</summary>
        void ShowChild(IView view);

        /// <summary>Shows the view: a window on its own (as a dialog when modal), a control in its owner.</summary>
        void Show(IView owner, bool isModal);

        /// <summary>Asks the view model whether the view may close and, if so, closes it; the result says whether it closed.</summary>
        void TryClose(Action<bool> closeResult);

        /// <summary>Lays another element over this view's content until RemoveEmbeddedView.</summary>
        void EmbedView(System.Windows.UIElement view, Controls.AnimationTypeEnum animation);

        void RemoveEmbeddedView();

        event EventHandler Closed;
    }
}
