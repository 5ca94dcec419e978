/*
 * Builds one indented XML report for COM clients, registered under a fixed GUID and ProgId. The
 * report covers this product's component versions, other registered applications, the operating
 * system, hardware, network and installed software. Each item is written through a helper that
 * opens its element and runs the gatherer call. On an exception the helper writes a
 * retrieval-error child, so one failing probe affects only its own element. ActiveApplicationName
 * is read during GetXML: it is passed to the internet submissions lookup and filtered out of the
 * application list. If it is null, that version element records a retrieval error.
 */
using System;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

using CalbeTro.Platform.Support.DataProvider.Interfaces;
namespace CalbeTro.Platform.Support.DataProvider
{
	[ComVisible(true)]
	[Guid("71F9D739-67B2-4263-B224-071142003023")] [ProgId("DALRONO.16.Platform.Support.DataProvider.CoreDataProvider")]
	public class CoreDataProvider : ICoreDataProvider, IDataProvider
	{
		/// <summary>
		/// Backing field read by the GetXML closures; not copied when they are created.
		/// </summary>
		string activeApplicationName_;
		public string ActiveApplicationName
		{
		    get { return activeApplicationName_; }
		    set { activeApplicationName_ = value; }
		}
		 
        /// <summary>
        /// The writer targets a StringBuilder and omits the XML declaration, so the returned text
        /// starts directly with the platform-info element.
        /// </summary>
        public string GetXML()
        {
            var xmlWriterSettings = new XmlWriterSettings();
            xmlWriterSettings.Indent = true;
            xmlWriterSettings.OmitXmlDeclaration = true;

            var output = new StringBuilder();
			var xw = XmlWriter.Create(output, xmlWriterSettings);
            
            // We use a lamba instead of a function check - allows us to pass in the 'delegate'/closure as an arg
            LabelledAction labelledAction = delegate(string elementName, Action doContent)
            {
                xw.WriteStartElement(elementName);
                try
                {
                    doContent();
                }
                catch (Exception e)
                {
                    // The error block records the exception's full type name, message and stack
                    // trace.
                    xw.WriteStartElement("retrieval-error");
                    xw.WriteElementString("type", e.GetType().FullName);
                    xw.WriteElementString("message", e.Message);
                    xw.WriteElementString("stack-trace", e.StackTrace);
                    xw.WriteEndElement();
                }
                finally
                {
                    xw.WriteEndElement();
                }
            };

            // Root element. It is closed by WriteEndDocument, not by an explicit WriteEndElement.
            xw.WriteStartElement("platform-info");
            xw.WriteStartElement("program-details");

            labelledAction("dalrono-desktop-version", delegate()
                           	{ xw.WriteString(DesktopDataGatherer.GetDALRONODesktopVersion()); });
            
            labelledAction("report-designer-version", delegate()
                           	{ xw.WriteString(DesktopDataGatherer.GetReportDesignerVersion()); });
            
            labelledAction("internet-submissions-version", delegate()
                           	{ xw.WriteString(DesktopDataGatherer.GetInternetSubmissionsVersion(activeApplicationName_)); });

            xw.WriteEndElement();

            xw.WriteStartElement("licence-information");
            // Writes one app-name element per registered application whose name differs from the
            // active application name.
            labelledAction("other-sage-applications", delegate()
                           	{
				                 foreach (string app in DesktopDataGatherer.GetRegisteredApplications())
				                 {
								 	if (app != activeApplicationName_) {
									    xw.WriteStartElement("app-name");
									    xw.WriteString(app);
									    xw.WriteEndElement();
								 	}
				                 }
                           	});           	
            xw.WriteEndElement();

            xw.WriteStartElement("system-details");

			// The OS gatherer queries WMI once in its constructor. If that failed, every element
			// below that reads OS properties gets a retrieval error, while the folder-path
			// elements still succeed.
			var os = new OperatingSystemDataGatherer();

            labelledAction("windows-variant", delegate()
                           	{ xw.WriteString(os.GetWindowsVariant()); });
            
            labelledAction("windows-version", delegate()
                           	{ xw.WriteString(os.GetWindowsVersion()); });
            
            labelledAction("windows-directory", delegate()
                           	{ xw.WriteString(os.GetWindowsDirectory()); });

            labelledAction("windows-system-directory", delegate()
                           	{ xw.WriteString(os.GetSystemX86Directory()); });
            
            labelledAction("application-data", delegate()
                           	{ xw.WriteString(os.GetApplicationDataDirectory()); });
            
            labelledAction("common-application-data", delegate()
                           	{ xw.WriteString(os.GetCommonApplicationDataDirectory()); });
            
            labelledAction("local-application-data", delegate()
                           	{ xw.WriteString(os.GetLocalApplicationDataDirectory()); });

            // Groups total and free memory, each written as value and units attributes rather than
            // text.
            xw.WriteStartElement("memory");
            labelledAction("total", delegate()
                           	{ xw.WriteAttributeString("value", os.GetTotalPhysicalMemoryMB());
			      				  xw.WriteAttributeString("units", "MB"); });
            
            labelledAction("free", delegate()
                           	{ xw.WriteAttributeString("value", os.GetFreePhysicalMemoryMB());
			     				xw.WriteAttributeString("units", "MB"); });
            xw.WriteEndElement();

            labelledAction("computer-locale", delegate()
                           	{ xw.WriteString(os.GetLocale()); });

            labelledAction("hard-disks", delegate()
                           	{
				                 foreach (var hardDisk in ComputerSystemDataGatherer.GetHardDiskStatuses())
				                 {
				                     xw.WriteStartElement("disk");
				                     xw.WriteAttributeString("drive-letter", hardDisk.DriveLetter);
				                     xw.WriteAttributeString("file-system", hardDisk.FileSystem);
				
				                     xw.WriteStartElement("size");
				                     // Bytes are converted to GB by dividing by 1024 three times,
				                     // then rounded to two decimals. For example, 536870912000
				                     // bytes gives "500". ToString uses the current culture, so
				                     // the decimal separator follows the machine's settings.
				                     var diskSize = hardDisk.Size / 1024.0 / 1024.0 / 1024.0;
				                     xw.WriteAttributeString("value", Math.Round(diskSize, 2).ToString());
				                     xw.WriteAttributeString("units", "GB");
				                     xw.WriteEndElement();
				
				                     xw.WriteStartElement("free-space");
				                     var diskFreeSpaceSize = hardDisk.FreeSpace / 1024.0 / 1024.0 / 1024.0;
				                     xw.WriteAttributeString("value", Math.Round(diskFreeSpaceSize, 2).ToString());
				                     xw.WriteAttributeString("units", "GB");
				                     xw.WriteEndElement();
				
				                     xw.WriteEndElement(); // disk 
				                 }
                           	});
            
			labelledAction("processor", delegate()
                           	{ xw.WriteString(ComputerSystemDataGatherer.GetProcessorName()); });            

            labelledAction("computer-name", delegate()
                           	{ xw.WriteString(ComputerSystemDataGatherer.GetComputerName()); });
            
            labelledAction("domain-name", delegate()
                           	{ xw.WriteString(NetworkDataGatherer.GetDomainName()); });

            labelledAction("network-speed-mbps", delegate()
                           	{ xw.WriteString(NetworkDataGatherer.GetNetworkSpeed()); });

            labelledAction("firewall", delegate()
                           	{ xw.WriteString(NetworkDataGatherer.GetFirewall()); });

            labelledAction("windows-user", delegate()
                           	{ xw.WriteString(ComputerSystemDataGatherer.GetUserName()); });
            
            labelledAction("default-printer", delegate()
                           	{ xw.WriteString(ComputerSystemDataGatherer.GetDefaultPrinterName()); });

            // The browser's name and version are written as attributes of default-browser.
            labelledAction("default-browser", delegate()
                           	{ var browserInfo = SoftwareDataGatherer.GetDefaultBrowserInfo();
			     				 xw.WriteAttributeString("name", browserInfo.Name);
			     				 xw.WriteAttributeString("version", browserInfo.Version); });            
            
            labelledAction("anti-virus-software", delegate()
                           	{ xw.WriteString(SoftwareDataGatherer.GetAntiVirus()); });

            // Writes either a version child or an empty not-installed child.
            labelledAction("ie-installed", delegate()
                           	{ writeAppInstalledElement(xw, SoftwareDataGatherer.GetIEProductVersion()); });

            labelledAction("microsoft-dotnet", delegate()
                           	{ foreach (var dotNetVersionInfo in SoftwareDataGatherer.GetDotNetVersions())
			      				 {
			     					 xw.WriteStartElement("dotnet-framework");
			     					 xw.WriteAttributeString("version", dotNetVersionInfo.Version);
			      					 // The service-pack attribute is omitted when the service pack
			      					 // is 0.
			      					 if (dotNetVersionInfo.ServicePack != 0)
			      					 {
			     						 xw.WriteAttributeString("service-pack", dotNetVersionInfo.ServicePack.ToString());
			      					 }
			      					 xw.WriteEndElement();
			      				 }});
            
            labelledAction("flash-installed", delegate()
                           	{ writeAppInstalledElement(xw, SoftwareDataGatherer.GetFlashVersion()); });
            
            labelledAction("microsoft-office-installed", delegate()
                           	{ writeAppInstalledElement(xw, SoftwareDataGatherer.GetMSOfficeVersion()); });

            labelledAction("internet-connection", delegate()
                           	{ xw.WriteString(NetworkDataGatherer.CheckInternetConnection()) ; } );
            
            labelledAction("proxy-address", delegate()
                           	{ xw.WriteString(NetworkDataGatherer.GetProxyAddress()); } );

            // Closes system-details.
            xw.WriteEndElement();

            // Closes any elements still open, which here is platform-info.
            xw.WriteEndDocument();
			// Flushing pushes buffered writer output into the StringBuilder before it is read.
			xw.Flush();

			return output.ToString();
		}
        
        /// <summary>
        /// Within this class, Action means this nested parameterless delegate, which hides
        /// System.Action.
        /// </summary>
        delegate void LabelledAction(String label, Action action);
        delegate void Action();
        
        /// <summary>
        /// A null or empty version produces an empty not-installed element instead of a version
        /// element.
        /// </summary>
        static void writeAppInstalledElement(XmlWriter writer, string appVersion)
        {
            if (!String.IsNullOrEmpty(appVersion) )
            {
                writer.WriteElementString("version", appVersion);
            }
            else
            {
                writer.WriteElementString("not-installed", string.Empty);
            }
        }
	}
}
