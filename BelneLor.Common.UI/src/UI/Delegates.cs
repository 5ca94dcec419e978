namespace BelneLor.Common.UI
{
	/// <summary>
	/// Called when the currently selected business object should be thrown away
	/// </summary>
	public delegate void DataAbandonHandler( DataAbandonEventArgs e );

	/// <summary>
	/// Called when the currently selected business object should be refreshed
	/// </summary>
	public delegate void DataRefreshHandler( DataRefreshEventArgs e );

	
	/// <summary>
	/// Called when host should create new bo for us to use
	/// </summary>
	public delegate void NewBusinessObjectSelectedHandler( NewBusinessObjectSelectedEventArgs e );
}
