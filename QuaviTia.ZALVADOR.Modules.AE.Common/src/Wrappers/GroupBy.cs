/*
 * Declares a contract for selectable named items with references, and an enum of employee screen
 * modes.
 */
using System;

namespace AECommon.Wrappers
{
    public interface IGroupBySelectable
    {

        bool IsSelected { get; set; }
        String Name { get; }
        int Reference { get; }
        string ShortReference { get; set; }

    }




    public enum EmployeeModeEnum
    {
        Normal,
        OptIn,
        OptOut,
        Postpone
    }


}
