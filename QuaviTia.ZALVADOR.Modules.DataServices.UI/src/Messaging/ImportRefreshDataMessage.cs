/*
 * Carries the outcome of a pension scheme import as a broadcast message: the id fixed at
 * construction, optional text, scheme wrappers grouped by match state, the connection, employee
 * summaries and the imported file names. New, updated and previously matched schemes use
 * DataServicesPensionSchemeWrapper, while matched, matched-updated and unmatched schemes use
 * CompanyPensionSchemeWrapper. Receivers read whichever groups the sender filled, and the rest
 * stay empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Common.UI.Messaging;
using PensionProviders.AppServices.Interfaces;
using PensionProviders.AppServices.Interfaces.Providers;
using DataServices.UI.Wrappers;

namespace DataServices.UI.Messaging
{
    public class ImportRefreshDataMessage : BroadcastMessage
    {
        #region ctor

        /// <summary>
        /// Only MessageId is set here; the scheme groups already start empty through their field
        /// initializers, and the properties without initializers are left null.
        /// </summary>
        public ImportRefreshDataMessage(RefreshDataMessageEnum messageId)
        {
            MessageId = messageId;
        }

        #endregion

        #region public

        public RefreshDataMessageEnum MessageId { get; private set; }

        public string Message { get; set; }

        /// <summary>
        /// Each backing field starts as an empty ObservableCollection so a receiver can enumerate a
        /// group without a null check; the setter stores the given reference as is, so null or a
        /// collection the sender still holds can replace it.
        /// </summary>
        private ObservableCollection<DataServicesPensionSchemeWrapper> _newSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        public ObservableCollection<DataServicesPensionSchemeWrapper> NewSchemes
        {
            get { return _newSchemes; }
            set { _newSchemes = value; }
        }

        private ObservableCollection<DataServicesPensionSchemeWrapper> _updatedSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        public ObservableCollection<DataServicesPensionSchemeWrapper> UpdatedSchemes
        {
            get { return _updatedSchemes; }
            set { _updatedSchemes = value; }
        }

        private ObservableCollection<CompanyPensionSchemeWrapper> _matchedUpdatedSchemes = new ObservableCollection<CompanyPensionSchemeWrapper>();
        public ObservableCollection<CompanyPensionSchemeWrapper> MatchedUpdatedSchemes
        {
            get { return _matchedUpdatedSchemes; }
            set { _matchedUpdatedSchemes = value; }
        }

        private ObservableCollection<CompanyPensionSchemeWrapper> _matchedSchemes = new ObservableCollection<CompanyPensionSchemeWrapper>();
        public ObservableCollection<CompanyPensionSchemeWrapper> MatchedSchemes
        {
            get { return _matchedSchemes; }
            set { _matchedSchemes = value; }
        }

        private ObservableCollection<DataServicesPensionSchemeWrapper> _previouslyMatchedSchemes = new ObservableCollection<DataServicesPensionSchemeWrapper>();
        public ObservableCollection<DataServicesPensionSchemeWrapper> PreviouslyMatchedSchemes
        {
            get { return _previouslyMatchedSchemes; }
            set { _previouslyMatchedSchemes = value; }
        }

        public DriveInfoDTO Connection { get; set; }

        /// <summary>
        /// Employees and CSVFiles have no initializer, so unlike the scheme groups they are null
        /// until the sender assigns them.
        /// </summary>
        public List<PDXImportSummaryDTO> Employees { get; set; }

        /// <summary>
        /// List of the file names so they can be shown on the confirm status screen
        /// </summary>
        public List<string> CSVFiles { get; set; }

        private ObservableCollection<CompanyPensionSchemeWrapper> _umatchedSchemes = new ObservableCollection<CompanyPensionSchemeWrapper>();
        public ObservableCollection<CompanyPensionSchemeWrapper> UnmatchedSchemes
        {
            get { return _umatchedSchemes; }
            set { _umatchedSchemes = value; }
        }

        #endregion
    }
}
