/*
 * COM interface extending ISoftwareUpdateService3 with one method that starts a review of software
 * updates.
 */
using System;
using CalbeTroPlatformInterfaces;

[System.Runtime.InteropServices.Guid("9B7DD865-4904-4E84-9CD6-5BAAC2AE7CF3")]
[System.Runtime.InteropServices.ComVisible(true)]
public interface ISoftwareUpdateService4 : ISoftwareUpdateService3
{
    void DoReviewSoftwareUpdates();
}
