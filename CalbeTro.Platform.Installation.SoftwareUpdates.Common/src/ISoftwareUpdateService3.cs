/*
 * COM interface declared outside any namespace that extends ISoftwareUpdateService2 with one
 * method to enable full automatic updates.
 */
using System;
using CalbeTroPlatformInterfaces;

[System.Runtime.InteropServices.Guid("50E93CFD-3071-47AF-9022-13DBA33B766E")]
[System.Runtime.InteropServices.ComVisible(true)]
public interface ISoftwareUpdateService3 : CalbeTro.Platform.Installation.SoftwareUpdates.Common.ISoftwareUpdateService2
{
    void EnableFullAutoUpdates();
}
