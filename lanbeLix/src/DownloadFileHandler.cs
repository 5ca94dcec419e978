using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Net;
using System.Runtime.Serialization.Json;
using lanbeLix.Interfaces;
using lanbeLix.Model;

namespace lanbeLix
{
    /// <summary>
    /// Downloads a file to the local system and returns the file name.
    /// </summary>
    [Export(typeof(IClientHandler))]
    public class DownloadFileHandler : IClientHandler
    {
        /// <summary>
        /// See <see cref="IClientHandler.GetName"/>
        /// </summary>
        /// <returns>The name of the external object on the web page.</returns>
        public string GetName()
        {
            return "DownloadFile";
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
        /// See <see cref="IClientHandler.Handle"/>
        /// </summary>
        /// <param name="value">Requires one parameter the JSON of the URL to download may be string.empty.</param>
        /// <returns>JSON with the local file name, or the error if the execution was un-successful</returns>
        public object Handle(string value)
        {
            var dto = new DownloadedFileDto();
            var serializerInput = new DataContractJsonSerializer(typeof(DownloadFileDto));
            var serializerOutput = new DataContractJsonSerializer(typeof(DownloadedFileDto));
            DownloadFileDto input;

            try
            {
                using (var streamInput = value.ToStream())
                {
                    input = serializerInput.ReadObject(streamInput) as DownloadFileDto;
                }
            }
            catch (Exception)
            {
                input = null;
            }
            if (input != null)
            {
                try
                {
                    dto.LocalFilePath = System.IO.Path.GetTempFileName();
                    new WebClient { UseDefaultCredentials = true }.DownloadFile(input.Url, dto.LocalFilePath);
                }
                catch (Exception ex)
                {
                    dto.Error = ex.Message + " \n" + ex.InnerException?.Message;
                }
            }
            else
            {
                dto.Error = "Can't deserialize JSON input.";
            }

            using (var memStm = new MemoryStream())
            {
                serializerOutput.WriteObject(memStm, dto);
                memStm.Position = 0;
                return memStm.FromStream();
            }
        }
    }

    public class DownloadFileDto
    {
        public string Url { get; set; }
    }

    public class DownloadedFileDto
    {
        public string LocalFilePath { get; set; }
        public string Error { get; set; }
    }
}
