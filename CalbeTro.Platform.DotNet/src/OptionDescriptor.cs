using CalbeTro.Platform.DotNet;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// Declaration for option descriptor.
	/// </remarks>
	public struct OptionDescriptor 
	{
		//* * * * * * * * * * * * * * * * * * * * *
		//  Some public members
		//* * * * * * * * * * * * * * * * * * * * *
			public string 		    Command;
			/// <summary>
			/// Height and width are set to -1 by the constructor.
			/// </summary>
			public int			    Height;
			public int			    Width;
			public bool			    BeginGroup;
			public OptionDescriptor[] Children;
		//* * * * * * * * * * * * * * * * * * * * *

		/// <remarks>
		/// Constructor for OptionDescriptor
		/// </remarks>
		public OptionDescriptor(string command)
		{
            string strMessage;
            // Null and empty commands are logged but still stored.
            if (command == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                strMessage = "name NULL in CalbeTro.Platform.DotNet.OptionDescriptor(string name)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, strMessage);
            }
            if (command == string.Empty)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                strMessage = "name Empty in CalbeTro.Platform.DotNet.OptionDescriptor(string name)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, strMessage);
            }
            this.Command = command;
			Height      = -1;
			Width       = -1; 
			BeginGroup  = false;
			Children    = null;
		}
	}
}
