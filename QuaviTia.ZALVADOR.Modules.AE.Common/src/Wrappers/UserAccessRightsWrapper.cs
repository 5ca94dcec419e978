/*
 * Presents one user's access rights as a single group of tickable items, one per right offered in
 * pensionAccessRights, each ticked when the user's current AccessRights array contains it. The
 * username is fetched from the AE service by UserId. Save replaces AccessRights with the ticked
 * item ids, and HasChanged compares the ticks against that array. AllEnabled changes on a group
 * are re-raised on this wrapper.
 */
using System.Linq;
using Autoenrolment.AppServices.Interfaces;
using Autoenrolment.AppServices.Interfaces.DTOs;
using Druid.MVVM.WPF.Validation;
using QuaviTia.ZALVADOR.Modules.Common.UI.Wrappers;
using SDK.API.Interfaces.Enumerations;
using System.Collections.ObjectModel;
using Common.UI.Helpers;
using System.ComponentModel;
using EnumExtentions = SDK.API.Interfaces.Enumerations.EnumHelpers;

namespace AECommon.Wrappers
{
    public class UserAccessRightsWrapper : SelectableWrapperBase<ReadUserAccessRights>
    {
        readonly IAppServiceAE _aeService;

        /// <summary>
        /// Reads UserId and AccessRights as left by the base constructor; AccessRights must be
        /// non-null here because every offered right is looked up in it.
        /// </summary>
        public UserAccessRightsWrapper(ReadUserAccessRights dto,IAppServiceAE aeService,AccessRights[] pensionAccessRights) : base(dto)
        { 
            _aeService = aeService;
            Username = _aeService.AccessRightsOperations.Username(UserId).Data;
            AccessRightParent accessRightParent = new AccessRightParent();
            UserAccessRights = new ObservableCollection<AccessRightParent> { accessRightParent };
            ObservableCollection<AccessRightItem> accessRightItems=new ObservableCollection<AccessRightItem>();
            foreach(var accessRight in pensionAccessRights)
            {    var accessRightItem=    new AccessRightItem{Id=accessRight,Name=accessRight.Description(),IsSelected=AccessRights.Any(a=>a==accessRight)};
            accessRightItems.Add(accessRightItem);
            }


            accessRightParent.AccessRights = new ObjectCollectionMonitor<AccessRightItem>(accessRightItems);
        }

        public int UserId { get; set; }
        public string Username { get; set; }

        private ObservableCollection<AccessRightParent> _userAccessRights;

        public ObservableCollection<AccessRightParent> UserAccessRights
        {
            get { return _userAccessRights; }
            // Unhooks the old groups before the swap and hooks the new ones after it, so only
            // groups present at assignment time forward AllEnabled.
            set
            {
                if (_userAccessRights != null)
                {
                    foreach (var item in _userAccessRights)
                    {
                        item.PropertyChanged -= accessRightsParent_PropertyChanged;
                    }
                }

                Set(() => UserAccessRights, ref _userAccessRights,value);

                if (_userAccessRights != null)
                {
                    foreach (var item in _userAccessRights)
                    {
                        item.PropertyChanged += accessRightsParent_PropertyChanged;
                    }
                }
            }
        }

        private void accessRightsParent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "AllEnabled")
                RaisePropertyChanged(e.PropertyName);
        }
        public AccessRights[] AccessRights { get; set; }

        protected override void Save(ReadUserAccessRights dto)
        {
            // Rebuilds AccessRights from the ticked items alone, so a right the user held that was
            // not among the offered rights is dropped.
            AccessRights = UserAccessRights.SelectMany(a => a.AccessRights.Where(asa => asa.IsSelected).Select(asa => asa.Id)).ToArray();
        }

        public override bool HasChanged
        {
            get
            {
                // True when any item's tick disagrees with membership in AccessRights; e.g.
                // AccessRights {A} with item A unticked, or with item B ticked, counts as changed.
                // Rights held but not offered never count, and straight after Save this is false.
                return UserAccessRights.Any(accessRightList => accessRightList.AccessRights
                                                                              .Any(accessRight =>
                                                    (!accessRight.IsSelected && AccessRights.Any(a=>a==accessRight.Id))
                                                        || (accessRight.IsSelected && !AccessRights.Any(a=>a==accessRight.Id))));
            }
        }
    }
}
