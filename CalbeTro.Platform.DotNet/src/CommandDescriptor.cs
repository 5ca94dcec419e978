using System;
using CalbeTro.Platform.DotNet;
using CalbeTroPlatformUIInterfaces;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// Declaration for command descriptors.
	/// </remarks>
	public struct CommandDescriptor 
	{
        /// <summary>
        /// Holds only the last validation message; it is not exposed and is overwritten by each
        /// check.
        /// </summary>
        private     string                   _strMessage;

		//* * * * * * * * * * * * * * * * * * * * *
		//  Some public members
		//* * * * * * * * * * * * * * * * * * * * *
		public		string		 	      Name;
		public		DALRONOCommandType        Type;
		public		bool			      Enabled;
		public		bool			      Visible;
		//* * * * * * * * * * * * * * * * * * * * *

		/// <remarks>
		/// Initializes a new instance of the CommandDescriptor class
		/// </remarks>
		/// <param name="name">Command Name</param>
		public CommandDescriptor(string name) 
		{
            _strMessage = string.Empty;
            // Null and empty names are logged but still accepted, so construction never fails on a
            // bad name.
            if (name == null)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "name NULL in CalbeTro.Platform.DotNet.CommandDescriptor(string name)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
            // A null name skips this branch because null is not equal to the empty string.
            if (name == string.Empty)
            {
                // Provide run-time feedback when an error/failure/invalid state is detected
                _strMessage = "name Empty in CalbeTro.Platform.DotNet.CommandDescriptor(string name)";
                DALRONOLogger.Log(LogLevel.LogLevel_ERROR, _strMessage);
            }
			// Members
			Name                 = name;
			Type                 = DALRONOCommandType.DALRONO_CMD_NORMAL;
			Enabled              = true;
			Visible              = true;
			HotKey               = null;
			HelpContext          = 0;
			// Handler method name is derived from the command name, e.g. "Save" gives "OnSave"; a
			// null name gives "On".
			Method               = "On"+name;
			// Caption and tooltip default to the name and can be overwritten after construction.
			Caption              = name;
			ToolTip              = name;
			CancelCommand        = null;
			Max                  = 100;
			Target               = "";
			Style                = 0;
			Destination          = "";
			CustomControlFactory = null;
		}

        /// <remarks>
        /// Initializes a new instance of the CommandDescriptor class with a new caption
        /// </remarks>
        /// <param name="name">Command Name</param>
        /// <param name="caption">Command Caption</param>
        public CommandDescriptor(string name, string caption) : this(name)
		{
			// Runs after the single-argument constructor, so only the caption differs from its
			// defaults.
			Caption = caption;
		}

		//* * * * * * * * * * * * * * * * * * * * *
		//  Some public members
		//* * * * * * * * * * * * * * * * * * * * *
		public string 			HotKey;
		public int				HelpContext;
		public string 			Method;
		public string 			Caption;
		public string 			ToolTip;
		public string 			CancelCommand;
		public int				Max;
		public string 			Target;
		public DALRONOWindowType 	Style;
		public string 			Destination;
		public ISBDCustomControlFactory CustomControlFactory;
		//* * * * * * * * * * * * * * * * * * * * *


    }
}
