/*
 * Shows messages and file dialogs for view models. Callers fill a MessageArgs, and
 * DefaultDialogService shows it in a standard message box and returns the chosen button through
 * args.SendResult. The file dialog extensions open the Win32 open and save dialogs directly and
 * return the chosen path. They take the service only as their receiver.
 */
using System;
using System.Windows;
using Druid.MVVM.WPF.View;

namespace Druid.MVVM.WPF.Services
{
    /// <summary>Shows messages to the user and passes the answer back through the message arguments.</summary>
    public interface IDialogService
    {
        /// <summary>
        /// Returns nothing: DefaultDialogService reports the answer through the args.
        /// </summary>
        void ShowMessage(IView owner, MessageArgs args);

        void ShowMessage<T>(IView owner, MessageArgs<T> args);
    }

    /// <summary>Shows each message in a message box owned by the owner view's window.</summary>
    public class DefaultDialogService : IDialogService
    {
        public virtual void ShowMessage(IView owner, MessageArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException(nameof(args));
            }
            // Details, where present, follow the message after a blank line. For example, "Save
            // failed" with details "Disk full" shows as two paragraphs.
            var text = string.IsNullOrEmpty(args.Details) ? args.Message : args.Message + Environment.NewLine + Environment.NewLine + args.Details;
            // With no owner, or a parent view that is not a Window, the box is shown without an
            // owner window.
            var ownerWindow = owner?.GetParentView() as Window;
            var answer = ownerWindow != null
                ? MessageBox.Show(ownerWindow, text ?? string.Empty, args.Caption ?? string.Empty, args.Buttons, GetImage(args.MessageType))
                : MessageBox.Show(text ?? string.Empty, args.Caption ?? string.Empty, args.Buttons, GetImage(args.MessageType));
            // The result is sent only after the modal box closes.
            args.SendResult(ToResult(answer));
        }

        public virtual void ShowMessage<T>(IView owner, MessageArgs<T> args)
        {
            // The args are handled as a plain MessageArgs, so nothing specific to T is read here.
            ShowMessage(owner, (MessageArgs)args);
        }

        protected static MessageBoxImage GetImage(MessageTypeEnum messageType)
        {
            // Several message types share one icon, and any type not listed gets Asterisk.
            switch (messageType)
            {
                case MessageTypeEnum.Warning:
                case MessageTypeEnum.Exclamation:
                    return MessageBoxImage.Exclamation;
                case MessageTypeEnum.Error:
                case MessageTypeEnum.ErrorOk:
                case MessageTypeEnum.Danger:
                    return MessageBoxImage.Hand;
                case MessageTypeEnum.Question:
                case MessageTypeEnum.Prompt:
                    return MessageBoxImage.Question;
                default:
                    return MessageBoxImage.Asterisk;
            }
        }

        protected static MessageResultEnum ToResult(MessageBoxResult result)
        {
            // Only OK, Yes, No and Cancel map across; any other result, such as
            // MessageBoxResult.None, becomes MessageResultEnum.None.
            switch (result)
            {
                case MessageBoxResult.OK:
                    return MessageResultEnum.OK;
                case MessageBoxResult.Yes:
                    return MessageResultEnum.Yes;
                case MessageBoxResult.No:
                    return MessageResultEnum.No;
                case MessageBoxResult.Cancel:
                    return MessageResultEnum.Cancel;
                default:
                    return MessageResultEnum.None;
            }
        }
    }

    /// <summary>The file dialogs the view models ask for through their dialog service.</summary>
    public static class DialogServiceExtensions
    {
        /// <summary>Asks for a file to open; the chosen path, or null when cancelled.</summary>
        public static string ShowFileOpenDialog(this IDialogService dialogService, string initialDirectory, string filter)
        {
            // Passes a null title, so the dialog keeps its default title.
            return dialogService.ShowFileOpenDialog(null, initialDirectory, filter);
        }

        public static string ShowFileOpenDialog(this IDialogService dialogService, string title, string initialDirectory, string filter)
        {
            // A null filter or directory becomes an empty string; with an empty InitialDirectory,
            // the dialog chooses where it starts.
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = filter ?? string.Empty, InitialDirectory = initialDirectory ?? string.Empty };
            if (!string.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            // ShowDialog returns bool?, and only true counts as a choice, so both false and null
            // give a null path.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }

        /// <summary>Asks where to save a file; the chosen path, or null when cancelled.</summary>
        public static string ShowFileSaveAsDialog(this IDialogService dialogService, string title, string initialDirectory, string fileName, string filter, string defaultExtension)
        {
            // DefaultExt is added when the typed name has no extension, which the dialog does by
            // default.
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                Filter = filter ?? string.Empty,
                InitialDirectory = initialDirectory ?? string.Empty,
                FileName = fileName ?? string.Empty,
                DefaultExt = defaultExtension ?? string.Empty
            };
            if (!string.IsNullOrEmpty(title))
            {
                dialog.Title = title;
            }
            // As with opening, a cancelled dialog gives null rather than an empty string.
            return dialog.ShowDialog() == true ? dialog.FileName : null;
        }
    }
}
