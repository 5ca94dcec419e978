/*
 * Registers commands, images and menu options with a desktop user interface service, and shows
 * windows inside it. Images are encoded or read into a CSimpleByteStream and handed to the image
 * service obtained from the UI service. Option descriptors become options, and Children are
 * followed recursively so nested menus mirror the descriptor tree. Each method reaches the service
 * it needs through GetService on the UI service passed in.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Drawing.Imaging;

using System.Windows.Forms;

using System.IO;
using CalbeTroCommon;
using CalbeTroPlatformInterfaces;
using CalbeTroPlatformUIInterfaces;

using MelvoMex;

using CalbeTro.Platform.DotNet;

namespace CalbeTro.Platform.Common
{
    public partial class DesktopUIHelper
    {
        #region private attributes

        internal const string COMMAND_METHOD = "{AB3042BE-2AEE-437e-B5A6-8501861BE1ED}";
        private string _strMessage;
        #endregion

        #region public methods
        /// <summary>
        /// Registers the descriptors in list order through RegisterCommand.
        /// </summary>
        public void RegisterCommands(ISBDUserInterfaceService oUIService, List<CommandDescriptor> oCommandDescriptors)
        {
            foreach (CommandDescriptor oCommand in oCommandDescriptors)
            {
                this.RegisterCommand(oUIService, oCommand);
            }
        }

        public void RegisterResourceImage(
            ISBDUserInterfaceService oUIService, 
            string[] strCommands, 
            System.Drawing.Bitmap oBitmap)
        {
            // The bitmap is re-encoded as BMP in memory, and its bytes go to the image service for
            // every command name in strCommands, at the bitmap's width and height, in the normal
            // state.
            CalbeTroCommon.CSimpleByteStream oByteStream = new CSimpleByteStreamClass();

            MemoryStream oMemoryStream = new MemoryStream();
            oBitmap.Save(oMemoryStream, ImageFormat.Bmp);
            oByteStream.Data = oMemoryStream.GetBuffer();

            // GetBuffer returned the stream's own array, which stays usable after Close.
            oMemoryStream.Close();

            ISBDImageService oImageService = (ISBDImageService)oUIService.GetService(DALRONO_CLSID.CalbeTroPlatform_Image_Service);
            oImageService.LoadFromStream(
                (CalbeTroPlatformUIInterfaces.IStream)oByteStream, 
                strCommands, 
                oBitmap.Width, 
                oBitmap.Height, 
                DALRONOImageState.dalronoISNormal);
        }

        public void RegisterImages(ISBDUserInterfaceService oUIService, string filename, string[] commands, DALRONOImageState state)
        {
            // The file is opened read-only and shared for reading, and it is closed after
            // registration even if registration throws.
            using (FileStream stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                RegisterImages(oUIService, stream, commands, state);
            }
        }

        public void RegisterImages(ISBDUserInterfaceService oUIService, Stream stream, string[] commands, DALRONOImageState state)
        {
            // Decoding the image moves the stream's position, so the start is saved and restored
            // before the raw bytes are copied; the stream must be seekable.
            long pp = stream.Position;
            Image image = System.Drawing.Image.FromStream(stream);
            stream.Position = pp;
            long len = (stream.Length - stream.Position);
            byte[] bytes = new byte[len];
            long tp = 0;
            // Read may return fewer bytes than asked, so reading repeats until len bytes have
            // arrived; for position 0 and length 1000, len is 1000 and tp climbs to 1000.
            while (tp < len)
                tp += stream.Read(bytes, (int)tp, (int)(len - tp));

            CalbeTroCommon.CSimpleByteStream oByteStream = new CSimpleByteStreamClass();
            oByteStream.Data = bytes;

            ISBDImageService oImageService = (ISBDImageService)oUIService.GetService(DALRONO_CLSID.CalbeTroPlatform_Image_Service);
            // The raw bytes, not a re-encoding, are passed on with the caller's state.
            oImageService.LoadFromStream((CalbeTroPlatformUIInterfaces.IStream)oByteStream, commands, image.Height, image.Height, state);
        }

        public ISBDOption RegisterOption(ISBDOptions options, ISBDUserInterfaceService oUIService, OptionDescriptor oDescriptor)
        {
            // Looks up the command named by the descriptor, then adds it as an option.
            ISBDCommand oCommand = this.GetCommand(oUIService, oDescriptor.Command);

            return RegisterOption(options, oCommand, oDescriptor);
        }

        public ISBDOption RegisterOption(ISBDOptions oOptions, ISBDCommand oCommand, OptionDescriptor oDescriptor)
        {
            object oMyObject = null;

            ISBDOption oOption = oOptions.Add(oCommand, ref oMyObject);

            // BeginGroup is only ever set to true here, never cleared.
            if (oDescriptor.BeginGroup)
            {
                oOption.BeginGroup = true;
            }

            // A Width or Height of -1 keeps the size Add gave the option; for Width -1 and Height
            // 24, only Height is set.
            if (oDescriptor.Width != -1)
            {
                oOption.Width = oDescriptor.Width;
            }

            if (oDescriptor.Height != -1)
            {
                oOption.Height = oDescriptor.Height;
            }

            return oOption;
        }

        public void RegisterOptions(ISBDOptions oOptions, ISBDUserInterfaceService oUIService, List<OptionDescriptor> oOptionDescriptors)
        {
            foreach (OptionDescriptor oDescriptor in oOptionDescriptors)
            {
                ISBDOption oOption = this.RegisterOption(oOptions, oUIService, oDescriptor);

                // register child menu options
                if (oDescriptor.Children != null)
                {
                    // Children are copied into a List to fit this method's parameter, then
                    // registered under the new option's Children, so the recursion goes as deep as
                    // the descriptors nest.
                    List<OptionDescriptor> childDescriptors = new List<OptionDescriptor>();
                    foreach (OptionDescriptor child in oDescriptor.Children)
                    {
                        childDescriptors.Add(child);
                    }
                    RegisterOptions(oOption.Children, oUIService, childDescriptors);
                }
            }
        }

        public void ShowWindow(ISBDUserInterfaceService oUIService, IWin32Window form, Boolean hosted)
        {
            ISBDWindowManagerService oWindowManagerService = 
                (ISBDWindowManagerService)oUIService.GetService(DALRONO_CLSID.CalbeTroPlatform_WindowManager_Service);

            WindowWrapper oWindowWrapper = new WindowWrapper(oWindowManagerService, form);

            object oMyObjectRef = null;

            // Hosted windows are added undocked; all others are added as desktop windows.
            oWindowManagerService.Windows.Add(oWindowWrapper, hosted ? DALRONOWindowType.eUndocked : DALRONOWindowType.eDesktop, ref oMyObjectRef);
        }

        #endregion
    }
}
