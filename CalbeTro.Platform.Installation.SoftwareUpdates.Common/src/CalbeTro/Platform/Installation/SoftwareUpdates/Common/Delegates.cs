/*
 * Event handler signatures for repository changes, finished downloads and transfer errors, each
 * passing the sender and a typed argument object.
 */
namespace CalbeTro.Platform.Installation.SoftwareUpdates.Common
{
	public delegate void RepositoryChangedHandler(object oSender, RepositoryChangedEventArgs oArgs);

	public delegate void SoftwareUpdateDownloadedHandler(object oSender, SoftwareUpdateDownloadedEventArgs oArgs);

	public delegate void SoftwareUpdateTransferErrorHandler(object oSender, SoftwareUpdateTransferErrorEventArgs oArgs);
}
