using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CalbeTro.Platform.Installation.SoftwareUpdates.Common;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Model
{
    /// <summary>
    /// What the repository keeps between runs: the tickets, which of them are queued for download
    /// and for installation, and the updates already installed.
    /// </summary>
    [Serializable]
    public class SoftwareUpdateTicketStore
    {
        public List<SoftwareUpdateTicket> Tickets = new List<SoftwareUpdateTicket>();
        public List<Guid> SoftwareUpdatesToDownload = new List<Guid>();
        public List<Guid> SoftwareUpdatesToInstall = new List<Guid>();
        public List<string> InstalledUpdates = new List<string>();
    }

    /// <summary>
    /// Keeps a facade's tickets and queues in its repository (SoftwareUpdateTickets.xml), so that
    /// the updater started in another process, or a later run, carries on where this one stopped.
    /// </summary>
    public class SoftwareUpdateFacadeHelper
    {
        public const string TICKETS_FILENAME = "SoftwareUpdateTickets.xml";

        public static string GetStorePath(string strRepository)
        {
            return Path.Combine(strRepository, TICKETS_FILENAME);
        }

        /// <summary>
        /// Writes the facade's tickets and queues to its repository.
        /// </summary>
        public void SetSoftwareUpdateFacade(ISoftwareUpdateFacade oFacade)
        {
            string strRepository = oFacade.Settings.Repository;
            if (string.IsNullOrEmpty(strRepository))
            {
                return;
            }

            SoftwareUpdateTicketStore oStore = new SoftwareUpdateTicketStore();
            foreach (ISoftwareUpdateTicket oTicket in oFacade.SoftwareUpdateTickets.Values)
            {
                oStore.Tickets.Add((SoftwareUpdateTicket)oTicket);
            }
            oStore.SoftwareUpdatesToDownload.AddRange(oFacade.SoftwareUpdatesToDownload);
            oStore.SoftwareUpdatesToInstall.AddRange(oFacade.SoftwareUpdatesToInstall);
            SoftwareUpdateFacade oSoftwareUpdateFacade = oFacade as SoftwareUpdateFacade;
            if (oSoftwareUpdateFacade != null)
            {
                oStore.InstalledUpdates.AddRange(oSoftwareUpdateFacade.InstalledUpdates);
            }

            Directory.CreateDirectory(strRepository);
            using (FileStream oStream = File.Create(GetStorePath(strRepository)))
            {
                new XmlSerializer(typeof(SoftwareUpdateTicketStore)).Serialize(oStream, oStore);
            }
        }

        /// <summary>
        /// Replaces the facade's tickets and queues with those kept in its repository; a repository
        /// with nothing kept leaves them empty.
        /// </summary>
        public void GetSoftwareUpdateFacade(ISoftwareUpdateFacade oFacade)
        {
            oFacade.SoftwareUpdateTickets.Clear();
            oFacade.SoftwareUpdatesToDownload.Clear();
            oFacade.SoftwareUpdatesToInstall.Clear();
            SoftwareUpdateFacade oSoftwareUpdateFacade = oFacade as SoftwareUpdateFacade;
            if (oSoftwareUpdateFacade != null)
            {
                oSoftwareUpdateFacade.InstalledUpdates.Clear();
            }

            string strRepository = oFacade.Settings.Repository;
            if (string.IsNullOrEmpty(strRepository) || !File.Exists(GetStorePath(strRepository)))
            {
                return;
            }

            SoftwareUpdateTicketStore oStore;
            using (FileStream oStream = File.OpenRead(GetStorePath(strRepository)))
            {
                oStore = (SoftwareUpdateTicketStore)new XmlSerializer(typeof(SoftwareUpdateTicketStore)).Deserialize(oStream);
            }
            foreach (SoftwareUpdateTicket oTicket in oStore.Tickets)
            {
                oFacade.SoftwareUpdateTickets[oTicket.ID] = oTicket;
            }
            oFacade.SoftwareUpdatesToDownload.AddRange(oStore.SoftwareUpdatesToDownload);
            oFacade.SoftwareUpdatesToInstall.AddRange(oStore.SoftwareUpdatesToInstall);
            if (oSoftwareUpdateFacade != null)
            {
                oSoftwareUpdateFacade.InstalledUpdates.AddRange(oStore.InstalledUpdates);
            }
        }
    }
}
