/*
 * Shows every message in its own modal window that hosts one shared MessageView, and ignores the
 * owner. The user's system controls cannot close the window: its close box is hidden once it
 * loads, and any close request is cancelled. That lasts until the MessageView raises Closed, which
 * sets the flag and then closes the host.
 */
using Common.UI.Services.Views;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.Helpers;
using Druid.MVVM.WPF.View;
using System.Windows;
using System.ComponentModel;

namespace Common.UI.Services
{
	public class HostedDialogService : DefaultDialogService
	{
		readonly MessageView _mv;
		Window _host;
		bool _closedByMessageView;

		public HostedDialogService()
			:base()
		{
			_mv = new MessageView();
		}

		public override void ShowMessage(IView owner, MessageArgs args)
		{
			InternalShowMessage(args);
		}

		public override void ShowMessage<T>(IView owner, MessageArgs<T> args)
		{
			InternalShowMessage(args);
		}

		void InternalShowMessage(MessageArgs args)
		{
			// Reset on each call, because the previous dialog left it true, which would let this
			// window close on any request.
			_closedByMessageView = false;
			_host = CreateHostWindow(args);

			// Each handler removes itself when it fires, so handlers do not pile up across
			// repeated messages.
			_mv.Closed += MvOnClosed;
			_mv.Initialise(args);

			_host.Loaded += HostOnLoaded;
			_host.Closing += HostOnClosing;

			_host.ShowDialog();
			// Detaching the view lets the next host window take it as content, since a WPF element
			// can have only one parent.
			_host.Content = null;
		}

		void HostOnLoaded(object sender, RoutedEventArgs routedEventArgs)
		{
			_host.Loaded -= HostOnLoaded;
			InteropHelper.HideCloseBox(_host);
		}

		void HostOnClosing(object sender, CancelEventArgs cancelEventArgs)
		{
			cancelEventArgs.Cancel = !_closedByMessageView;

			if (_closedByMessageView)
			{
				_host.Closing -= HostOnClosing;
			}
		}

		void MvOnClosed(object sender, System.EventArgs eventArgs)
		{
			_closedByMessageView = true;
			_host.Close();
			_mv.Closed -= MvOnClosed;
		}

		Window CreateHostWindow(MessageArgs args)
		{
			var host = new Window
			{
				WindowStyle = WindowStyle.SingleBorderWindow,
				ResizeMode = ResizeMode.NoResize,
				Content = _mv,
				SizeToContent = SizeToContent.WidthAndHeight,
				WindowStartupLocation = WindowStartupLocation.CenterScreen,
				Title = args.Caption
			};

			return host;
		}
	}
}
