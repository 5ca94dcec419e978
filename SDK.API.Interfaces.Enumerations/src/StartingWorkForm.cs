/*
 * Records which starting-work form, P45 or P46, applies, or None, the 0 default.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    [Serializable, DefaultValue(StartingWorkForm.None)]
    public enum StartingWorkForm
    {
        None,
        P45,
        P46
    }
}
