/*
 * Saves an object to a file as XML with XmlSerializer for a given type, and reads it back. Both
 * methods log failures to ExceptionLogger and DALRONOLogger and write the message to the console.
 * Saving rethrows the error, while loading returns null. The static message field is shared by
 * both methods and holds the last message built.
 */
using System;
using System.Xml.Serialization;
using System.IO;
using CalbeTro.Platform.DotNet;
using CalbeTroCommon;


namespace CalbeTro.Platform.Common
{
    public class XmlSerialisationHelper
    {
        private static string _strMessage;

        public static void SerialiseObject(string strPath, object oObject, Type oType)
        {
            FileStream oFileStream = null;

            try
            {
                // Serialise into memory first so the existing file is not touched if this fails.
                XmlSerializer oSerializer = new XmlSerializer(oType);
                MemoryStream oMemoryStream = new MemoryStream();
                oSerializer.Serialize(oMemoryStream, oObject);

                try
                {
                    // CreateNew throws an IOException when the file already exists; that is logged
                    // and the file is reopened with Truncate, which empties it before writing.
                    // Truncate itself throws if the file is missing, and that error reaches the
                    // outer catch.
                    oFileStream = File.Open(strPath, FileMode.CreateNew);
                }
                catch (IOException ioex)
                {
                    _strMessage = "CalbeTro.Platform.Common.XmlSerialisationHelper.SerialiseObject: File.Open, Exception: " + ioex.Message;
                    ExceptionLogger.LogError(_strMessage);
                    DALRONOLogger.Log(LogLevel.dalronoConfig, _strMessage);
                    oFileStream = File.Open(strPath, FileMode.Truncate);
                }

                // Failures, including a type XmlSerializer cannot handle, are logged and
                // rethrown to the caller.
                oMemoryStream.WriteTo(oFileStream);
            }
            catch (Exception ex)
            {
                // The message names Serialize, but this catch also receives failures from opening
                // or writing the file.
                _strMessage = "CalbeTro.Platform.Common.XmlSerialisationHelper.SerialiseObject: oSerializer.Serialize, Exception: " + ex.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(LogLevel.dalronoConfig, _strMessage);
                Console.WriteLine(ex.Message);
                throw;
            }
            finally
            {
                if (oFileStream != null)
                    oFileStream.Close();
            }
        }


        public static object DeserialiseObject(string strPath, Type oType)
        {
            object oObject = null;
            FileStream oFileStream = null;

            try
            {
                // A missing file is not an error: nothing is logged and null is returned.
                if (File.Exists(strPath))
                {
                    oFileStream = new FileStream(strPath, FileMode.Open);
                    XmlSerializer oXmlSerializer = new XmlSerializer(oType);
                    oObject = oXmlSerializer.Deserialize(oFileStream);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so a caller gets null both for a missing file
                // and for one that failed to deserialize.
                _strMessage = "CalbeTro.Platform.Common.XmlSerialisationHelper.DeserialiseObject: oXmlSerializer.Deserialize, Exception: " + ex.Message;
                ExceptionLogger.LogError(_strMessage);
                DALRONOLogger.Log(LogLevel.dalronoConfig, _strMessage);
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (oFileStream != null)
                    oFileStream.Close();
            }

            return oObject;
        }
    }
}
