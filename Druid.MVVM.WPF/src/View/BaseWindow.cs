using System;
using System.ComponentModel;
using System.Windows;
using Druid.MVVM.WPF.Controls;
using Druid.MVVM.WPF.ViewModel;

namespace Druid.MVVM.WPF.View
{
    /// <summary>
    /// A window bound to a view model. Closing asks the view model (OnClosing) first; once closed the
    /// view model is told (OnClosed). Activation is passed on to the view model.
    /// </summary>
    public class BaseWindow : Window, IView
    {
        private readonly ViewHost _host;
        private bool _closeApproved;
        private bool _askingViewModel;

        public BaseWindow()
        {
            _host = new ViewHost(this);
        }

        public IViewModel ViewModel
        {
            get => _host.ViewModel;
            set => _host.ViewModel = value;
        }

        public IView EmbeddingParent { get; set; }

        public IView GetParentView() => _host.GetParentView();

        /// <summary>Shows a child view as the window's content; views with their own layout override this.</summary>
        public virtual void ShowChild(IView view)
        {
            Content = view;
        }

        public virtual void Show(IView owner, bool isModal)
        {
            if (Owner == null && owner?.GetParentView() is Window ownerWindow && !ReferenceEquals(ownerWindow, this))
            {
                Owner = ownerWindow;
                WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            if (ViewModel is ViewModelBase viewModel)
            {
                // A window of its own always shows in the taskbar; one owned by another only when
                // its view model asks.
                ShowInTaskbar = viewModel.ShowInTaskbar || Owner == null;
            }
            if (isModal)
            {
                ShowDialog();
            }
            else
            {
                Show();
            }
        }

        public void TryClose(Action<bool> closeResult)
        {
            AskViewModel(canClose =>
            {
                if (canClose)
                {
                    _closeApproved = true;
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

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_closeApproved && ViewModel != null)
            {
                // The view model may answer at once or later (after asking the user); a later yes
                // closes the window then.
                bool? answer = null;
                var waiting = true;
                AskViewModel(canClose =>
                {
                    if (waiting)
                    {
                        answer = canClose;
                    }
                    else if (canClose)
                    {
                        _closeApproved = true;
                        Close();
                    }
                });
                waiting = false;
                e.Cancel = answer != true;
            }
            base.OnClosing(e);
        }

        /// <summary>Whether the owner window is blurred while this window is open.</summary>
        public bool BlurOwner { get; set; }

        private System.Windows.Media.Effects.Effect _ownerEffect;

        protected override void OnSourceInitialized(EventArgs e)
        {
            base.OnSourceInitialized(e);
            if (BlurOwner && Owner != null)
            {
                _ownerEffect = Owner.Effect;
                Owner.Effect = new System.Windows.Media.Effects.BlurEffect();
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            if (BlurOwner && Owner != null)
            {
                Owner.Effect = _ownerEffect;
            }
            ViewModel?.OnClosed();
            base.OnClosed(e);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            ViewModel?.ViewActivated(this);
        }

        private void AskViewModel(Action<bool> answer)
        {
            if (ViewModel == null || _askingViewModel)
            {
                answer(true);
                return;
            }
            _askingViewModel = true;
            try
            {
                ViewModel.OnClosing(answer);
            }
            finally
            {
                _askingViewModel = false;
            }
        }
    }
}
