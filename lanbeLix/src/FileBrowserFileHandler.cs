using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Windows.Forms;
using lanbeLix.Interfaces;
using lanbeLix.Model;

namespace lanbeLix
{
    /// <summary>
    /// Opens an OpenFileDialog with a title and filter applied
    /// </summary>
    [Export(typeof(IClientHandler))]
    public class FileBrowserFileHandler : IClientHandler
    {
        /// <summary>
        /// This can be replaced so Handle runs without showing a real dialog. It is called with the
        /// configured dialog and must return its result.
        /// </summary>
        public Func<OpenFileDialog, DialogResult> ShowDialog = dialog => dialog.ShowDialog();

        #region IClientHandler Members

        /// <summary>
        /// The name of the external object on the web page.
        /// </summary>
        /// <returns>The name of the external object on the web page.</returns>
        public string GetName()
        {
            return "FileBrowser";
        }

        /// <summary>
        /// See <see cref="IClientHandler.GetValue"/>
        /// </summary>
        /// <returns>An empty string.</returns>
        public string GetValue()
        {
            return string.Empty;
        }

        /// <summary>
        /// Handles a JavaScript method call with the name Name on the external object.
        /// </summary>
        /// <param name="value">The JSON holding the dialog title and filter.</param>
        /// <returns>JSON with the full file name, or the error if the execution was un-successful</returns>
        public object Handle(string value)
        {
            var dto = new SelectedFileDto();
            var serializerSelectedFileDto = new DataContractJsonSerializer(typeof(SelectedFileDto));
            var serializerFileBrowserDto = new DataContractJsonSerializer(typeof(FileBrowserDto));
            try
            {
                FileBrowserDto input;
                using (var streamFileBrowserDto = value.ToStream())
                {
                    // If the JSON does not deserialize, input is null and the next line throws.
                    // The catch then reports the message in Error.
                    input = serializerFileBrowserDto.ReadObject(streamFileBrowserDto) as FileBrowserDto;
                }
                var dlg = new OpenFileDialog { Title = input.Title, CheckFileExists = true };

                // With no filter given, the dialog keeps its default filter.
                if (!string.IsNullOrEmpty(input.Filter)) dlg.Filter = input.Filter;

                // On cancel, LocalFilePath and Error both stay null, so the caller gets a result
                // with neither set.
                if (ShowDialog(dlg) == DialogResult.OK) dto.LocalFilePath = dlg.FileName;
            }
            catch (Exception ex)
            {
                dto.Error = ex.Message;
            }
            using (var memStm = new MemoryStream())
            {
                serializerSelectedFileDto.WriteObject(memStm, dto);
                // The stream is rewound after writing so it is read from the start of the JSON.
                memStm.Position = 0;
                return memStm.FromStream();
            }
        }
        #endregion
    }

    public class FileBrowserDto
    {
        public string Title { get; set; }
        public string Filter { get; set; }
    }

    public class SelectedFileDto
    {
        public string LocalFilePath { get; set; }
        public string Error { get; set; }
    }
}
