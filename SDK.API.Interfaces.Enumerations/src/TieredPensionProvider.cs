using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
    /// <summary>
    /// No DefaultValue is declared; GARRADEX is the only member and is 0.
    /// </summary>
    [Serializable]
    public enum TieredPensionProvider
    {
        [Description("GARRADEX")]
        GARRADEX
    }
}
