/*
 * Turns a user's access-rights DTO into one collapsed group of two HR rights for a tick list, and
 * back again. The constructor builds an item per right, ticked when the DTO lists it, and attaches
 * Item_PropertyChanged to each item. It then sets the group's count text and tri-state value. Each
 * later tick change reruns that count and tri-state work and marks the wrapper dirty, and ToDTO
 * collects the ticked rights.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using QuaviTia.Payroll.Employees.HR.Domain;
using QuaviTia.Payroll.Employees.HR.Presentation;
using QuaviTia.Payroll.UI.Common;
using QuaviTia.Payroll.UI.Common.Helpers;
using QuaviTia.Payroll.UI.Common.Wrappers;

namespace QuaviTia.Payroll.UI.Employees.HR.Wrappers
{
    public class UserAccessRightsWrapper : StatefulObject
    {
        public UserAccessRightsWrapper(UserAccessRightsDTO dto)
        {
            UserId = dto.UserId;
            Username = dto.UserName;
            AccessRightParents = new ObservableCollection<AccessRightParent>();

            var hrAccessRights = new List<AccessRightsType>
            {
                AccessRightsType.manageEmployeeOnlineDocuments,
                AccessRightsType.manageEmployeeHROnlineDocuments
            };

            var additional = new AccessRightParent { AccessRightItems = new List<AccessRightItem>(), IsExpanded = false };

            foreach (var accessRight in hrAccessRights)
            {
                // IsSelected is set in the initializer, before the handler is attached below, so
                // the initial ticks never reach Item_PropertyChanged and do not mark the wrapper
                // dirty.
                var item = new AccessRightItem(additional)
                {
                    AccessRight = accessRight,
                    Name = accessRight.GetDescription(),
                    IsSelected = dto.AccessRights.Any(a => a == accessRight)
                };

                item.PropertyChanged += Item_PropertyChanged;
                additional.AccessRightItems.Add(item);
            }

            // The resource format receives the ticked count, then the total; with one of the two
            // rights ticked, those values are 1 and 2.
            additional.CountText = string.Format(ResourceHelper.GetString("HR.GrantAccess.GridCountFormat"),
                additional.AccessRightItems.Count(child => child.IsSelected), 
                additional.AccessRightItems.Count);

            // All ticked gives true, some ticked gives null and none ticked gives false; with two
            // items and one ticked, the value is null.
            var subSelectedCountAdditional = additional.AccessRightItems.All(child => child.IsSelected)
                ? true
                : additional.AccessRightItems.Any(child => child.IsSelected)
                    ? null
                    : (bool?)false;

            additional.SetAllEnabled(subSelectedCountAdditional);
            AccessRightParents.Add(additional);

            // Runs after every assignment and handler attachment above.
            Reset();
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Changes to any other property of an item are ignored.
            if (e.PropertyName == nameof(AccessRightItem.IsSelected))
            {
                var childItem = (AccessRightItem)sender;
                var countText = string.Format(ResourceHelper.GetString("HR.GrantAccess.GridCountFormat"),
                    childItem.AccessRightParent.AccessRightItems.Count(child => child.IsSelected),
                    childItem.AccessRightParent.AccessRightItems.Count);
                if (childItem.AccessRightParent.CountText != countText)
                {
                    childItem.AccessRightParent.CountText = countText;
                    IsDirty = true;
                }

                var subSelectedCountAdditional = childItem.AccessRightParent.AccessRightItems.All(child => child.IsSelected)
                    ? true
                    : childItem.AccessRightParent.AccessRightItems.Any(child => child.IsSelected)
                        ? null
                        : (bool?)false;
                childItem.AccessRightParent.SetAllEnabled(subSelectedCountAdditional);

                // The wrapper ends dirty after any tick change, whether or not the count text
                // changed.
                IsDirty = true;
                // Raised so that bindings on the collection see the updated count text and
                // tri-state value.
                RaisePropertyChanged(nameof(AccessRightParents));
            }
        }

        private short _userId;
        public short UserId
        {
            get => _userId;
            set => SetProperty(ref _userId, value);
        }

        private string _username;
        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        private ObservableCollection<AccessRightParent> _accessRightParents;
        public ObservableCollection<AccessRightParent> AccessRightParents
        {
            get => _accessRightParents;
            set => SetProperty(ref _accessRightParents, value);
        }

        /// <summary>
        /// Walks groups, then items, in order, so the rights come out in the order the constructor
        /// built them. Any right in the incoming DTO other than the two built there is not carried
        /// back.
        /// </summary>
        public UserAccessRightsDTO ToDTO()
        {
            var accessRights = new List<AccessRightsType>();
            foreach (var parent in AccessRightParents)
            {
                foreach (var child in parent.AccessRightItems)
                {
                    if (child.IsSelected)
                    {
                        accessRights.Add(child.AccessRight);
                    }
                }
            }

            var userAccessRighs = new UserAccessRightsDTO
            {
                UserId = UserId,
                UserName = Username,
                AccessRights = accessRights.ToArray()
            };
            return userAccessRighs;
        }

    }
}
