using Prism.Regions;
using System.Windows;
using System.ComponentModel;
using System;
using System.Reflection;
using System.Linq;
using System.Windows.Input;

namespace QuaviTia.Payroll.UI.Module.Views
{
	/// <summary>
	/// Interaction logic for ShellView.xaml
	/// </summary>
	public partial class ShellView : Window
	{
		private readonly IRegionManager _regionManager;
		private const string _contentRegionName = "ContentRegion";

		/// <summary>
		/// Guards against re-entrancy: when we cancel the close to let the view-model clean up,
		/// we close again ourselves afterwards, and that second pass must be allowed through.
		/// </summary>
		private bool _delegatingClose;

		public ShellView(IRegionManager regionManager)
		{
			InitializeComponent();
			_regionManager = regionManager;
			Closing += ShellView_Closing;
		}

		private void ShellView_Closing(object sender, CancelEventArgs e)
		{
			// With no content region there is no view model to consult, so the window closes
			// normally.
			if (_regionManager == null || !_regionManager.Regions.ContainsRegionWithName(_contentRegionName))
			{
				return;
			}

			// Read before the re-entrancy check, although only the first pass uses it.
			var viewModel = (_regionManager.Regions[_contentRegionName].ActiveViews.FirstOrDefault() as FrameworkElement)?.DataContext;

			if (_delegatingClose)
			{
				// Second pass: view-model cleanup has finished, let the window close normally.
				return;
			}

			// Never close while the active view model reports that it is busy.
			if (TryBlockWhenBusy(viewModel, e))
			{
				return;
			}

			// View-models that declare OnWindowClosing own their cleanup; they bypass the
			// "CloseCommand" convention.
			if (TryDelegateToWindowClosing(viewModel, sender, e))
			{
				return;
			}

			// Fallback: delegate to CloseCommand on the active view model via reflection,
			// since the view model is the DataContext of this window and must not be
			// referenced directly here (that would create a module dependency).
			TryDelegateToCloseCommand(viewModel, sender, e);
		}

		/// <summary>
		/// Cancels the close when the active view model declares an IsBusy property that is true.
		/// </summary>
		private static bool TryBlockWhenBusy(object viewModel, CancelEventArgs e)
		{
			if (viewModel == null)
			{
				return false;
			}

			var isBusyProperty = viewModel.GetType().GetProperty("IsBusy");
			// Only a bool IsBusy property blocks the close; any other type is ignored.
			if (isBusyProperty != null && isBusyProperty.PropertyType == typeof(bool) && (bool)isBusyProperty.GetValue(viewModel))
			{
				e.Cancel = true;
				return true;
			}

			return false;
		}

		/// <summary>
		/// DeclaredOnly finds OnWindowClosing only when the concrete view-model type declares it,
		/// not when a base class does.
		/// </summary>
		private const BindingFlags VmDeclaredOnlyFlags =
			BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;

		private bool TryDelegateToWindowClosing(object viewModel, object sender, CancelEventArgs e)
		{
			if (viewModel == null)
			{
				return false;
			}

			var onWindowClosing = viewModel.GetType().GetMethod("OnWindowClosing", VmDeclaredOnlyFlags);
			if (onWindowClosing == null)
			{
				return false;
			}

			e.Cancel = true;

			_delegatingClose = true;
			// Deferred so the cancelled close finishes first. The handler receives the same,
			// already cancelled, event args and must close the window itself.
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				try
				{
					onWindowClosing.Invoke(viewModel, new object[] { sender, e });
				}
				finally
				{
					_delegatingClose = false;
				}
			}));

			return true;
		}

		private void TryDelegateToCloseCommand(object viewModel, object sender, CancelEventArgs e)
		{
			if (viewModel == null)
			{
				return;
			}

			var closeCommandProperty = viewModel.GetType().GetProperty("CloseCommand");
			if (closeCommandProperty == null || !typeof(ICommand).IsAssignableFrom(closeCommandProperty.PropertyType))
			{
				return;
			}

			var closeCommand = (ICommand)closeCommandProperty.GetValue(viewModel);
			// A command that cannot execute leaves the close uncancelled, so the window simply
			// closes.
			if (closeCommand == null || !closeCommand.CanExecute(null))
			{
				return;
			}

			e.Cancel = true;

			// Guard against deferred external confirmations: the flag is cleared after the
			// view-model's cleanup chain runs (which may itself open a modal and act on the
			// result asynchronously), so a re-entrant Closing from that later Close() can't
			// invoke the view-model cleanup a second time.
			_delegatingClose = true;
			this.Dispatcher.BeginInvoke(new Action(() =>
			{
				try
				{
					// The window is passed as the command parameter so the view model can close it
					// afterwards.
					closeCommand.Execute(this);
				}
				finally
				{
					_delegatingClose = false;
				}
			}));
		}
	}
}
