/*
 * Selectable row for one user's access rights, turning a list of offered rights into checkable
 * items grouped under a single parent. The constructor fetches the username through the app
 * service, then builds one item per offered right, ticked when AccessRights already contains it.
 * HasChanged compares the ticks with AccessRights, and Save rewrites AccessRights from the ticked
 * items, so HasChanged reads false right after a save.
 */
using System.Collections.ObjectModel;
using Common.UI.Helpers;
using ExportDocuments.AppServices.Interfaces;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;
using System;
using System.Linq;
using System.ComponentModel;

namespace ED.UI.Wrappers
{
    public class UserAccessRightsWrapper : SelectableWrapperBase<ReadUserAccessRights>
    {
        private readonly IExportDocumentsAppService _opService;
        private ObservableCollection<AccessRightParent> _userAccessRights;

        public UserAccessRightsWrapper(ReadUserAccessRights dto, IExportDocumentsAppService opService, AccessRights[] pensionAccessRights)
            : base(dto)
        {
            _opService = opService;

            // Nothing in this constructor assigns UserId before this line, so its value here comes
            // from the base constructor or stays 0.
            Username = _opService.AccessRightsOperations.Username(UserId).Data;

            // A single parent holds all the items. Assigning the collection through the property
            // subscribes this row to that parent's PropertyChanged.
            var accessRightsParent = new AccessRightParent();
            UserAccessRights = new ObservableCollection<AccessRightParent>
            {
                accessRightsParent
            };

            var accessRightItem = new ObservableCollection<AccessRightItem>();
            foreach (var accessRight in pensionAccessRights)
            {
                var accessItem = new AccessRightItem()
                {
                    Id = accessRight,
                    Name = accessRight.Description(),
                    IsSelected = AccessRights.Any(a => a == accessRight)
                };
                accessRightItem.Add(accessItem);
            }


            // When CakeHRLicensed is set, a case-sensitive replace swaps Documents for Payslips in
            // the labels, so "Upload Documents" shows as "Upload Payslips". Only the names change,
            // never the Ids.
            if (ProductIdentifier.Instance.CakeHRLicensed)
            {
                foreach (var item in accessRightItem)
                {
                    item.Name = item.Name.Replace("Documents", "Payslips");
                }
            }
            accessRightsParent.AccessRights = new ObjectCollectionMonitor<AccessRightItem>(accessRightItem);
        }

        public int UserId { get; set; }

        public string Username { get; set; }

        public ObservableCollection<AccessRightParent> UserAccessRights
        {
            get { return _userAccessRights; }
            set
            {
                // Unsubscribes the old parents before the swap, then subscribes each new one.
                // Parents added to the collection later are not subscribed, because
                // CollectionChanged is not handled.
                if (_userAccessRights != null)
                {
                    foreach (var accessRightsParent in _userAccessRights)
                    {
                        accessRightsParent.PropertyChanged -= accessRightsParent_PropertyChanged;
                    }
                }
                Set(() => UserAccessRights, ref _userAccessRights, value);
                if (_userAccessRights != null)
                {
                    foreach (var accessRightsParent in _userAccessRights)
                    {
                        accessRightsParent.PropertyChanged += accessRightsParent_PropertyChanged;
                    }
                }
            }
        }

        public AccessRights[] AccessRights { get; set; }

        /// <summary>
        /// Forwards only AllEnabled, raising it again from this row under the same property name.
        /// </summary>
        void accessRightsParent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AllEnabled")
            {
                RaisePropertyChanged(e.PropertyName);
            }
        }

        protected override void Save(ReadUserAccessRights dto)
        {
            // Ignores the dto argument. It writes the Ids of the ticked items from all parents
            // into AccessRights, in parent order and then item order.
            AccessRights = UserAccessRights.SelectMany(a => a.AccessRights.Where(asa => asa.IsSelected).Select(asa => asa.Id))
                                                 .ToArray();

        }

        public override bool HasChanged
        {
            get
            {
                // True when any item's tick disagrees with AccessRights in either direction. For
                // example, rights {A} with A unticked and B ticked gives true. Duplicates in
                // AccessRights make no difference, since only membership is tested.
                return UserAccessRights.Any(accessRightList => accessRightList.AccessRights.Any(accessRight =>
                    (!accessRight.IsSelected && AccessRights.Any(a => a == accessRight.Id))
                    || (accessRight.IsSelected && !AccessRights.Any(a => a == accessRight.Id))));
            }
        }
    }
}
