/*
 * COM-visible version status: latest, mandated, available or unknown, with LatestVersion as zero.
 */
using System;
using System.Runtime.InteropServices;

[ComVisibleAttribute(true)]
[Guid("275D700D-95EC-40D1-A7D0-4A920553C1A2")]
public enum VersionUpdateStatus
{
    LatestVersion,
    Mandated,
    Available,
    Unknown
}
