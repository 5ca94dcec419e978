/*
 * Registers and finds commands and menu options through the desktop's user interface service, all
 * addressed by command name. RegisterCommand maps a descriptor's type to one host command class,
 * copies the shared properties and then those of each interface the class implements, and adds the
 * command to the service's command collection. The progress bar's cancel command is resolved
 * through GetCommand, so a command that another one refers to must be registered first.
 * GetMenuOption scans the menu service's top-level options in index order and gives the first
 * whose command name matches.
 */
using System;

using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;

using MelvoMex;

using CalbeTro.Platform.DotNet;

namespace CalbeTro.Platform.Common
{
    /// <summary>
    /// Lookup and registration of single commands and menu options on the desktop's user interface
    /// service.
    /// </summary>
    public partial class DesktopUIHelper
    {
        /// <summary>
        /// The command registered under the name, or null when the name is null or unknown.
        /// </summary>
        public ISBDCommand GetCommand(ISBDUserInterfaceService oUIService, string strName)
        {
            // Both checks come before the lookup, so a null service or name gives null without
            // touching the collection.
            if (oUIService == null || strName == null)
            {
                return null;
            }
            // The collection's indexer takes its key as a boxed object by reference, so the name
            // is boxed into a local first.
            object oKey = strName;
            return oUIService.Commands.get_Item(ref oKey);
        }

        /// <summary>
        /// The top-level menu option whose command has the name, or null when there is none.
        /// </summary>
        public ISBDOption GetMenuOption(ISBDUserInterfaceService oUIService, string strName)
        {
            // The menu service is fetched from the user interface service by its class ID and cast
            // to the menu interface.
            ISBDMenuService oMenuService = (ISBDMenuService)oUIService.GetService(DALRONO_CLSID.CalbeTroPlatform_Menu_Service);
            if (oMenuService == null)
            {
                return null;
            }
            // Count is read again on each pass and items are fetched by a boxed integer index from
            // 0; options without a command are skipped, and names compare exactly, case included.
            for (int i = 0; i < oMenuService.Options.Count; i++)
            {
                object oIndex = i;
                ISBDOption oOption = oMenuService.Options.get_Item(ref oIndex);
                if (oOption != null && oOption.Command != null && oOption.Command.Name == strName)
                {
                    return oOption;
                }
            }
            return null;
        }

        /// <summary>
        /// Creates the host command for the descriptor's type, fills it from the descriptor and adds
        /// it to the service's commands. Deprecated and unknown types register nothing and give null.
        /// </summary>
        public ISBDCommand RegisterCommand(ISBDUserInterfaceService oUIService, CommandDescriptor oDescriptor)
        {
            ISBDCommand oCommand;
            // Each supported type creates a new host command object; the two web link URL types
            // share one class, as do the two URL file types.
            switch (oDescriptor.Type)
            {
                case DALRONOCommandType.COMMAND_TYPE_BUTTON: oCommand = new CalbeTroPlatformUI.CCommandButtonClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_BUTTON_POPUP: oCommand = new CalbeTroPlatformUI.CCommandButtonPopupClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_LABEL: oCommand = new CalbeTroPlatformUI.CCommandLabelClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_IMAGE: oCommand = new CalbeTroPlatformUI.CCommandImageClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_PROGRESS: oCommand = new CalbeTroPlatformUI.CCommandProgressBarClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL:
                case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_EX: oCommand = new CalbeTroPlatformUI.CCommandWebLinkUrlClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_WEBLINK_DOWNLOAD: oCommand = new CalbeTroPlatformUI.CCommandWebLinkDownloadClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_FILE:
                case DALRONOCommandType.COMMAND_TYPE_WEBLINK_URL_FILE_EX: oCommand = new CalbeTroPlatformUI.CCommandWebLinkUrlFileClass(); break;
                case DALRONOCommandType.COMMAND_TYPE_CUSTOM_CONTROL: oCommand = new CalbeTroPlatformUI.CCommandCustomControlClass(); break;
                // Any other type is logged as an error and nothing is added to the service.
                default:
                    _strMessage = "CalbeTro.Platform.Common.DesktopUIHelper.RegisterCommand: unsupported command type " + oDescriptor.Type;
                    DALRONOLogger.Log(CalbeTroCommon.LogLevel.LOG_ERROR, _strMessage);
                    return null;
            }

            ((ISBDCommand2)oCommand).Name = oDescriptor.Name;
            // These properties apply to every command type and are copied before the type-specific
            // ones.
            oCommand.Visible = oDescriptor.Visible;
            oCommand.Enabled = oDescriptor.Enabled;
            oCommand.HotKey = oDescriptor.HotKey;
            oCommand.HelpContext = oDescriptor.HelpContext;

            // The checks are separate ifs, not else-ifs, so a class implementing several of these
            // interfaces receives each matching group of properties.
            if (oCommand is ISBDCommandButton)
            {
                ((ISBDCommandButton)oCommand).Caption = oDescriptor.Caption;
                ((ISBDCommandButton)oCommand).ToolTip = oDescriptor.ToolTip;
            }
            if (oCommand is ISBDCommandLabel)
            {
                ((ISBDCommandLabel)oCommand).Caption = oDescriptor.Caption;
            }
            // The cancel command is looked up by name among commands already registered, so it
            // must be registered before this progress bar; a null name leaves CancelCommand null.
            if (oCommand is ISBDCommandProgressBar)
            {
                ((ISBDCommandProgressBar)oCommand).Max = oDescriptor.Max;
                ((ISBDCommandProgressBar)oCommand).CancelCommand = this.GetCommand(oUIService, oDescriptor.CancelCommand);
            }
            if (oCommand is ISBDCommandWebLink)
            {
                ((ISBDCommandWebLink)oCommand).Target = oDescriptor.Target;
            }
            if (oCommand is ISBDCommandWebLinkUrl)
            {
                ((ISBDCommandWebLinkUrl)oCommand).Style = oDescriptor.Style;
            }
            if (oCommand is ISBDCommandWebLinkDownload)
            {
                ((ISBDCommandWebLinkDownload)oCommand).Destination = oDescriptor.Destination;
            }
            // Without a factory in the descriptor, the command's own Factory value is left as it
            // is.
            if (oCommand is ISBDCommandCustomControl && oDescriptor.CustomControlFactory != null)
            {
                ((ISBDCommandCustomControl)oCommand).Factory = oDescriptor.CustomControlFactory;
            }

            // Add takes its position argument by reference, so a null local is passed for it.
            object oBefore = null;
            oUIService.Commands.Add(oCommand, ref oBefore);
            return oCommand;
        }
    }
}
