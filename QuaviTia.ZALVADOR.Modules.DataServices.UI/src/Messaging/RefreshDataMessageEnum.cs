namespace DataServices.UI.Messaging
{
    /// <summary>
    /// What a refresh-data message says: a dashboard is reloading everything, has refreshed or
    /// loaded its data, a tab persisted changes or asks for a refresh, reload or full refresh, or
    /// the export type changed.
    /// </summary>
    public enum RefreshDataMessageEnum
    {
        RefreshingAllData,
        DataRefreshed,
        DataLoaded,
        DataPersisted,
        RequestRefresh,
        RequestReload,
        RequestFullRefresh,
        ExportTypeChanged
    }
}
