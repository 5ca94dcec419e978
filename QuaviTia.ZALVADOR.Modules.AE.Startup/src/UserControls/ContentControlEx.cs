/*
 * Reports each content change through both the ContentChanged event and a bindable
 * ContentChangedCommand, so bindings can react to it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace AE.HillValley.UserControls
{
	public class ContentControlEx : ContentControl
	{
		public event EventHandler<EventArgs> ContentChanged;

		protected override void OnContentChanged(object oldContent, object newContent)
		{
			// The base runs first, so the new content is already set when listeners run.
			base.OnContentChanged(oldContent, newContent);
			RaiseContentChanged();
		}

		protected void RaiseContentChanged()
		{
			if (ContentChanged != null)
				ContentChanged(this, EventArgs.Empty);

			// The command runs with a null parameter, and only when CanExecute(null) allows it.
			if (ContentChangedCommand != null && ContentChangedCommand.CanExecute(null))
				ContentChangedCommand.Execute(null);
		}

		public ICommand ContentChangedCommand
		{
			get { return (ICommand)GetValue(ContentChangedCommandProperty); }
			set { SetValue(ContentChangedCommandProperty, value); }
		}
		public static readonly DependencyProperty ContentChangedCommandProperty =
			DependencyProperty.Register("ContentChangedCommand", typeof(ICommand), typeof(ContentControlEx), new PropertyMetadata(null));


	}
}
