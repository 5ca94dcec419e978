/*
 * Holds the shared view-model and overlay logic for a view element that is also an IView. The view
 * model is the element's DataContext and is told when the element loads. Embed and RemoveEmbedded
 * take a getter and setter for the owner's content, so the same code serves any content-holding
 * view. The fields _overlay and _embedded track at most one overlay at a time.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Druid.MVVM.WPF.Controls;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.View
{
    /// <summary>
    /// What BaseWindow and BaseUserControl share: binding to the view model, telling it when the view
    /// has loaded, asking it before closing, and laying embedded views over the content.
    /// </summary>
    internal sealed class ViewHost
    {
        private readonly FrameworkElement _element;
        private readonly IView _view;
        private Grid _overlay;
        private UIElement _embedded;

        public ViewHost(FrameworkElement element)
        {
            _element = element;
            _view = (IView)element;
            // The view model is read each time Loaded fires, so the view model set at that moment
            // is the one that gets told.
            element.Loaded += (s, e) => ViewModel?.ViewHasLoaded(_view);
        }

        public IViewModel ViewModel
        {
            // If the DataContext is inherited from a parent element, this returns the parent's
            // view model; a DataContext that is not an IViewModel reads as null.
            get => _element.DataContext as IViewModel;
            set => _element.DataContext = value;
        }

        /// <summary>The outermost IView above the element in the visual (else logical) tree.</summary>
        public IView GetParentView()
        {
            IView outer = _view;
            DependencyObject current = _element;
            while (current != null)
            {
                // Elements that are not Visuals, or have no visual parent, are walked through the
                // logical tree instead. The walk goes all the way to the root, so the last IView
                // found is the outermost one, such as the BaseWindow holding a user control.
                var parent = current is Visual ? VisualTreeHelper.GetParent(current) : null;
                current = parent ?? LogicalTreeHelper.GetParent(current);
                if (current is IView view)
                {
                    outer = view;
                }
            }
            return outer;
        }

        /// <summary>Wraps the content in a grid with the embedded element above it.</summary>
        public void Embed(Func<object> getContent, Action<object> setContent, UIElement view, AnimationTypeEnum animation)
        {
            // Any earlier overlay is removed first, so the new grid wraps the original content
            // rather than the previous overlay.
            RemoveEmbedded(getContent, setContent);
            var content = getContent() as UIElement;
            // The content is detached before it goes into the grid, because a WPF element can have
            // only one logical parent.
            setContent(null);
            var presenter = new AnimatedContentControl { AnimationType = animation, Content = view };
            _overlay = new Grid();
            if (content != null)
            {
                _overlay.Children.Add(content);
            }
            // A translucent white layer covers the original content, with the embedded view shown
            // on top of it.
            _overlay.Children.Add(new Border { Background = new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)), Child = presenter });
            setContent(_overlay);
            _embedded = view;
            if (view is IView embeddedView)
            {
                embeddedView.EmbeddingParent = _view;
                // The handler unsubscribes itself and uses the getter and setter captured from
                // this call.
                embeddedView.Closed += OnEmbeddedClosed;
            }
            void OnEmbeddedClosed(object sender, EventArgs e)
            {
                ((IView)sender).Closed -= OnEmbeddedClosed;
                // A view that a later Embed has already replaced does nothing when it closes.
                if (ReferenceEquals(sender, _embedded))
                {
                    RemoveEmbedded(getContent, setContent);
                }
            }
        }

        public void RemoveEmbedded(Func<object> getContent, Action<object> setContent)
        {
            if (_overlay == null)
            {
                return;
            }
            var overlay = _overlay;
            _overlay = null;
            // The original content is at index 0 only if the grid holds two children; with the
            // border alone, nothing is restored.
            var content = overlay.Children.Count > 1 ? overlay.Children[0] : null;
            overlay.Children.Clear();
            if (_embedded is IView embeddedView)
            {
                embeddedView.EmbeddingParent = null;
            }
            // The embedded view is detached from its presenter so that it can be embedded again
            // later.
            if (_embedded is FrameworkElement fe && fe.Parent is ContentControl holder)
            {
                holder.Content = null;
            }
            _embedded = null;
            // The original content is put back only if the owner still shows this overlay.
            if (ReferenceEquals(getContent(), overlay))
            {
                setContent(content);
            }
        }
    }
}
