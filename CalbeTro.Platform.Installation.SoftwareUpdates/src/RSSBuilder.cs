/*
 * Produces RSS 2.0 XML text by appending fragments to one lazily created StringBuilder that every
 * build step shares. Each public method clears that buffer, then writes the XML declaration, the
 * opening rss and channel elements with fixed channel metadata, and a single fixed item. It then
 * closes channel and rss and returns the accumulated string. The per-ticket variant writes one
 * item per ticket from the facade's dictionary between the same start and end steps. The buffer is
 * reused, so a returned string captures the text before the next call clears it.
 */
using System;
using System.Collections.Generic;
using System.Text;

using CalbeTro.Platform.Installation.SoftwareUpdates.Common;


namespace CalbeTro.Platform.Installation.SoftwareUpdates
{
    public class RSSBuilder
    {
        private StringBuilder _oBuilder;

        public RSSBuilder()
        {
        }

        /// <summary>
        /// Creates the buffer on first access, so build steps never see null; if the setter stores
        /// null, the next read creates a new buffer.
        /// </summary>
        private StringBuilder Builder
        {
            get
            {
                if (_oBuilder == null)
                {
                    _oBuilder = new StringBuilder();
                }

                return _oBuilder;
            }
            set
            {
                _oBuilder = value;
            }
        }

        private void BuildXMLDeclaration()
        {
            Builder.Append(@"<?xml version=""1.0""?>");
        }

        private void BuildRSSStart()
        {
            Builder.Append(@"<rss version=""2.0"">");
        }

        private void BuildRSSEnd()
        {
            Builder.Append(@"</rss>");
        }

        private void BuildChannelStart()
        {  
            // A fixed value used as lastBuildDate, so every feed reports the same build date
            // whenever it is generated.
            DateTime date = new DateTime(2007, 08, 01);

            Builder.Append("<channel>");
            Builder.Append("<title>Sage Software Updates News</title>");
            Builder.Append("<link>www.vendor.example/software updates</link>");
            Builder.Append("<description></description>");
            Builder.Append("<language>en-us</language>");
            Builder.Append("<pubDate></pubDate>");
            // DateTime.ToString() without a format uses the current culture's default date and
            // time pattern.
            Builder.Append("<lastBuildDate>" + date.ToString() + "</lastBuildDate>");
            Builder.Append("<docs></docs>");
            Builder.Append("<generator>Sage (UK) Limited</generator>");
            Builder.Append("<managingEditor>editor@vendor.example</managingEditor>");
            Builder.Append("<webMaster>webmaster@vendor.example</webMaster>");
        }

        private void BuildChannelEnd()
        {
            Builder.Append("</channel>");
        }

        /// <summary>
        /// The title, link, description and guid come from the ticket's FriendlyName, URI,
        /// Description and ID; pubDate is the current time when the item is built, not a ticket
        /// value.
        /// </summary>
        private void BuildItem(ISoftwareUpdateTicket oSoftwareUpdateTicket)
        {
            Builder.Append("<item>");
            Builder.Append(@"<title>" + oSoftwareUpdateTicket.FriendlyName + "</title>");
            Builder.Append(@"<link>" + oSoftwareUpdateTicket.URI + "</link>");
            Builder.Append("<description>" + oSoftwareUpdateTicket.Description + "</description>");
            Builder.Append("<pubDate>" + DateTime.Now.ToString() + "</pubDate>");
            Builder.Append("<guid>" + oSoftwareUpdateTicket.ID.ToString() + "</guid>");
            Builder.Append("</item>");
        }

        /// <summary>
        /// The order of steps gives the closing tags their correct nesting; unlike the public
        /// methods, this does not clear the buffer first, so it appends to any text already there.
        /// </summary>
        private void BuildRSSDetailsFeed(ISoftwareUpdateFacade oFacade)
        {
            BuildXMLDeclaration();
            BuildRSSStart();
            BuildChannelStart();

            // one item per ticket
            foreach (ISoftwareUpdateTicket oSoftwareUpdateTicket in oFacade.SoftwareUpdateTickets.Values)
            {
                BuildItem(oSoftwareUpdateTicket);
            }

            BuildChannelEnd();
            BuildRSSEnd();
        }

        public string GetInstallsAvailableRSSFeed(ISoftwareUpdateFacade oFacade)
        {
            // Clearing first keeps text from an earlier call on this instance out of the result.
            Builder.Remove(0, Builder.Length);
            BuildXMLDeclaration();
            BuildRSSStart();
            BuildChannelStart();
            // One item with an empty link and guid announces that updates are available to
            // install.
            Builder.Append("<item>");
            Builder.Append(@"<title>Sage Software Updates</title>");
            Builder.Append(@"<link></link>");
            Builder.Append("<description>There are new Sage software updates available to install.</description>");
            Builder.Append("<pubDate>" + DateTime.Now.ToString() + "</pubDate>");
            Builder.Append("<guid></guid>");
            Builder.Append("</item>");
            BuildChannelEnd();
            BuildRSSEnd();
            return Builder.ToString();
        }

        public string GetDownloadsAvailableRSSFeed(ISoftwareUpdateFacade oFacade)
        {
            // Same sequence as the installs feed; only the description text differs.
            Builder.Remove(0, Builder.Length);
            BuildXMLDeclaration();
            BuildRSSStart();
            BuildChannelStart();
            Builder.Append("<item>");
            Builder.Append(@"<title>Sage Software Updates</title>");
            Builder.Append(@"<link></link>");
            Builder.Append("<description>There are new Sage software updates available to download.</description>");
            Builder.Append("<pubDate>" + DateTime.Now.ToString() + "</pubDate>");
            Builder.Append("<guid></guid>");
            Builder.Append("</item>");
            BuildChannelEnd();
            BuildRSSEnd();
            return Builder.ToString();
        }
    }
}
