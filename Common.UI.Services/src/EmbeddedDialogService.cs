/*
 * Shows plain messages inside the owning view through one MessageView that is reused for each
 * message. It falls back to the base dialog when there is no owner or when embedding throws. Typed
 * messages always go to the base dialog.
 */
using Common.UI.Services.Views;
using Druid.MVVM.WPF.Controls;
using Druid.MVVM.WPF.Extensions;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.View;
using System;

namespace Common.UI.Services
{
	public class EmbeddedDialogService : DefaultDialogService
	{
		readonly MessageView _mv;

		public EmbeddedDialogService()
			:base()
		{
			_mv = new MessageView();
		}

		public override void ShowMessage(IView owner, MessageArgs args)
		{
			if (owner == null)
			{
				base.ShowMessage(owner, args);
				return;
			}

			try
			{
				// Re-initialising the one view replaces whatever the previous message put into it.
				_mv.Initialise(args);
				owner.ShowEmbeddedView(_mv, AnimationTypeEnum.DoubleFadeIn);
			}
			catch (Exception)
			{
				base.ShowMessage(owner, args);
				return;
			}			
		}

		public override void ShowMessage<T>(IView owner, MessageArgs<T> args)
		{
			base.ShowMessage(owner, args);
		}
	}
}
