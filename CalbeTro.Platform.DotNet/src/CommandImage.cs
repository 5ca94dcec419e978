/*
 * Command of the image type that adds no state of its own; everything it exposes comes from
 * Command.
 */
using CalbeTroPlatformUIInterfaces;
using CalbeTroPlatformInterfaces;
using MelvoMex;

namespace CalbeTro.Platform.DotNet
{
	/// <summary>
	/// Summary description for CommandImage.
	/// </summary>
	public class CommandImage : Command, ISBDCommandImage
	{

		internal CommandImage(ISBDApplication application, string name, bool visible, bool enabled, string hotkey) :
			base(application, name, visible, enabled, hotkey, DALRONOCommandType.COMMAND_TYPE_IMAGE)
		{
		}
	}
}
