/*
 * Empty COM-visible class, registered under a fixed GUID and ProgId, with no members or behavior.
 */
using System;
using System.Runtime.InteropServices;

namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common.Classes
{
    [Guid("BB0DDE40-1524-4120-AD5D-E0C0CC49088E")]
    [ComVisible(true)]
    [ProgId("DALRONO.16.Platform.Installation.SoftwareUpdates.Dummy")]
    public class Dummy
    {
    }
}
