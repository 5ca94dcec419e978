using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Druid.MVVM.WPF.Controls;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.View
{
    /// <summary>
    /// A user control bound to a view model. It is shown inside another view (as a child or embedded
    /// over it) or, on its own, in a window made for it. Closing asks the view model first, then takes
    /// the control out of wherever it is shown and raises Closed.
    /// </summary>
    public class BaseUserControl : UserControl, IView
    {
        private readonly ViewHost _host;
        private Window _ownWindow;
        private bool _closing;

        public BaseUserControl()
        {
            _host = new ViewHost(this);
        }

        public IViewModel ViewModel
        {
            get => _host.ViewModel;
            set => _host.ViewModel = value;
        }

        public IView EmbeddingParent { get; set; }

        public event EventHandler Closed;

        public IView GetParentView() => _host.GetParentView();

        /// <summary>Initialises the bound view model with this view and the arguments.</summary>
        public void Initialise<A>(A args)
        {
            ViewModel?.Initialise(this, args);
        }

        public virtual void ShowChild(IView view)
        {
            Content = view;
        }

        /// <summary>Shows the control in a window of its own, owned by the owner's window.</summary>
        public virtual void Show(IView owner, bool isModal)
        {
            _ownWindow = new Window
            {
                Content = this,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                DataContext = ViewModel
            };
            _ownWindow.SetBinding(Window.TitleProperty, new Binding("Title") { FallbackValue = string.Empty });
            if (owner?.GetParentView() is Window ownerWindow)
            {
                _ownWindow.Owner = ownerWindow;
                _ownWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            _ownWindow.Closing += (s, e) =>
            {
                if (!_closing)
                {
                    e.Cancel = true;
                    TryClose(null);
                }
            };
            _ownWindow.Closed += (s, e) => OnClosed();
            if (isModal)
            {
                _ownWindow.ShowDialog();
            }
            else
            {
                _ownWindow.Show();
            }
        }

        public void TryClose(Action<bool> closeResult)
        {
            if (ViewModel == null)
            {
                Close();
                closeResult?.Invoke(true);
                return;
            }
            ViewModel.OnClosing(canClose =>
            {
                if (canClose)
                {
                    Close();
                }
                closeResult?.Invoke(canClose);
            });
        }

        public void EmbedView(UIElement view, AnimationTypeEnum animation)
        {
            _host.Embed(() => Content, c => Content = c, view, animation);
        }

        public void RemoveEmbeddedView()
        {
            _host.RemoveEmbedded(() => Content, c => Content = c);
        }

        private void Close()
        {
            if (_ownWindow != null)
            {
                _closing = true;
                var window = _ownWindow;
                _ownWindow = null;
                window.Close();
                window.Content = null;
                return;
            }
            if (Parent is ContentControl holder && EmbeddingParent == null)
            {
                holder.Content = null;
            }
            else if (Parent is Panel panel)
            {
                panel.Children.Remove(this);
            }
            OnClosed();
        }

        private void OnClosed()
        {
            _closing = false;
            ViewModel?.OnClosed();
            Closed?.Invoke(this, EventArgs.Empty);
        }
    }
}
