/*
 * Turns a user's granted access rights into one selectable group for a grant-access grid, and
 * turns the selection back into rights. The constructor looks up the user's name and builds one
 * AccessRightParent with an item for each offered right, ticked when the right is in AccessRights.
 * After the user edits the ticks, HasChanged compares them with AccessRights, and Save rewrites
 * AccessRights from the ticked items.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ExportDocuments.AppServices.Interfaces;
using GalaSoft.MvvmLight;
using SDK.API.Interfaces.Enumerations;
using Common.UI;
using Common.UI.Helpers;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;

namespace ImportTimesheets.UI.Wrappers
{
    public class UserAccessRightsWrapper : SelectableWrapperBase<ReadUserAccessRights>
    {
        private readonly IExportDocumentsAppService _edService;
        private ObservableCollection<AccessRightParent> _userAccessRights;

        public UserAccessRightsWrapper(ReadUserAccessRights dto, IExportDocumentsAppService edService,  AccessRights[] pensionAccessRights) : base(dto)
        {
            _edService = edService;
            // Uses UserId as it stands once the base constructor has run, and takes the Data of
            // the service result as the name.
            Username = _edService.AccessRightsOperations.Username(UserId).Data;

            var timesheetAccessRightsPrent = new AccessRightParent();
            UserAccessRights = new ObservableCollection<AccessRightParent>
            {
                timesheetAccessRightsPrent
            };

            var timesheetAccessList = new ObservableCollection<AccessRightItem>();

            foreach (var value in pensionAccessRights)
            {
                // Each offered right becomes an item named by its description and pre-ticked when
                // AccessRights already contains it; rights that are held but not offered get no
                // item.
                var TimesheetsAccess = new AccessRightItem
                {
                    Id = value,
                    Name = value.Description(),
                    IsSelected = AccessRights.Any(a => a == value)
                };

                timesheetAccessList.Add(TimesheetsAccess);
            }

            timesheetAccessRightsPrent.AccessRights = new ObjectCollectionMonitor<AccessRightItem>(timesheetAccessList);
        }

        public int UserId { get; set; }

        public string Username { get; set; }

        public ObservableCollection<AccessRightParent> UserAccessRights
        {
            get => _userAccessRights;
            set
            {
                // Handlers move from the old groups to the new ones; only groups present when the
                // collection is assigned are watched.
                if (_userAccessRights != null)
                {
                    foreach (var accessRightParent in _userAccessRights)
                    {
                        accessRightParent.PropertyChanged -= accessRightsParent_PropertyChanged;
                    }
                }

                Set(() => UserAccessRights, ref _userAccessRights, value);

                if (_userAccessRights != null)
                {
                    foreach (var accessRightParent in _userAccessRights)
                    {
                        accessRightParent.PropertyChanged += accessRightsParent_PropertyChanged;
                    }
                }
            }
        }

        public AccessRights[] AccessRights { get; set; }

        private void accessRightsParent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AllEnabled")
            {
                // Forwards a group's AllEnabled change as this wrapper's own notification, so
                // bindings on the row refresh.
                RaisePropertyChanged(e.PropertyName);
            }
        }

        protected override void Save(ReadUserAccessRights dto)
        {
            // Flattens every group's ticked items into their ids, so the stored rights become
            // exactly the ticked set.
            AccessRights = UserAccessRights.SelectMany(a => a.AccessRights.Where(asa => asa.IsSelected).Select(asa => asa.Id))
                .ToArray();
        }

        public override bool HasChanged
        {
            get
            {
                // True when any item's tick differs from whether AccessRights holds its id, e.g.
                // AccessRights holding A while A is unticked counts as a change.
                return UserAccessRights.Any(accessRightList => accessRightList.AccessRights.Any(accessRight => !accessRight.IsSelected && AccessRights.Any(a => a == accessRight.Id)
                    || (accessRight.IsSelected && !AccessRights.Any(a => a == accessRight.Id))));
            }
        }
    }
}
