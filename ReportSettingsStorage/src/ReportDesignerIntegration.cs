/*
 * Hosts a reporting engine instance so that the engine's services can be requested by Guid.
 * ReportTreeIterator uses it to read a report file's information attributes.
 */
using System;
using Sage.Reporting.Engine.Integration;
using Sage.Reporting.Model;

namespace ReportSettingsStorage
{
    public class ReportDesignerIntegration : IReportingEngineHost
    {
        public ReportDesignerIntegration()
        {
            var engine = new ReportingEngine();
            // The engine is given this object as its host and returns the site through which every
            // later GetService call is routed.
            Site = engine.CreateInstance(this);
        }

        #region IReportingEngineHost Members

        public IReportingEngineSite Site { get; set; }

        /// <summary>
        /// Returns null when no site was created.
        /// </summary>
        public object GetService(Guid identifier)
        {
            if(Site != null)
                return Site.GetService(identifier);
            return null;
        }

        #endregion

        public IReportInformationService GetReportInfoService()
        {
            return (IReportInformationService)GetService(ServiceIdentifiers.ReportInformation);
        }

        public IReportInformation GetReportInformation(string pathToReport)
        {
            return GetReportInfoService().GetInformation(pathToReport);
        }
    }
}
