/*
 * Theme part IDs for tab controls, plus a state enum for each item part. Parts 5 to 8 repeat the
 * plain and edge variants of parts 1 to 4 for top tab items. Parts 9 and 10 are the pane and body
 * behind the tabs.
 */
namespace BelneLor.Common.Interop.Theme
{
	public enum TAB_PART : int
	{
		TP_TABITEM				= 1,
		TP_TABITEMLEFTEDGE		= 2,
		TP_TABITEMRIGHTEDGE		= 3,
		TP_TABITEMBOTHEDGE		= 4,
		TP_TOPTABITEM			= 5,
		TP_TOPTABITEMLEFTEDGE	= 6,
		TP_TOPTABITEMRIGHTEDGE	= 7,
		TP_TOPTABITEMBOTHEDGE	= 8,
		/// <summary>
		/// TP_PANE and TP_BODY have no state enum in this file.
		/// </summary>
		TP_PANE					= 9,
		TP_BODY					= 10,
	}


	/// <summary>
	/// The seven state enums below use this same numbering (1 normal, 2 hot, 3 selected, 4
	/// disabled, 5 focused), so casting a value between them keeps its meaning.
	/// </summary>
	public enum TAB_TABITEM_STATES : int
	{
		TIS_NORMAL				= 1,
		TIS_HOT					= 2,
		TIS_SELECTED			= 3,
		TIS_DISABLED			= 4,
		TIS_FOCUSED				= 5,
	}


	public enum TAB_TABITEMLEFTEDGE_STATES : int
	{
		TILES_NORMAL			= 1,
		TILES_HOT				= 2,
		TILES_SELECTED			= 3,
		TILES_DISABLED			= 4,
		TILES_FOCUSED			= 5,
	}

	
	public enum TAB_TABITEMRIGHTEDGE_STATES : int
	{
		TIRES_NORMAL			= 1,
		TIRES_HOT				= 2,
		TIRES_SELECTED			= 3,
		TIRES_DISABLED			= 4,
		TIRES_FOCUSED			= 5,
	}


	public enum TAB_TABITEMBOTHEDGES_STATES : int
	{
		TIBES_NORMAL			= 1,
		TIBES_HOT				= 2,
		TIBES_SELECTED			= 3,
		TIBES_DISABLED			= 4,
		TIBES_FOCUSED			= 5,
	}
	
	
	public enum TAB_TOPTABITEM_STATES : int
	{
		TTIS_NORMAL				= 1,
		TTIS_HOT				= 2,
		TTIS_SELECTED			= 3,
		TTIS_DISABLED			= 4,
		TTIS_FOCUSED			= 5,
	}


	public enum TAB_TOPTABITEMLEFTEDGE_STATES : int
	{
		TTILES_NORMAL			= 1,
		TTILES_HOT				= 2,
		TTILES_SELECTED			= 3,
		TTILES_DISABLED			= 4,
		TTILES_FOCUSED			= 5,
	}
	
	
	public enum TAB_TOPTABITEMRIGHTEDGE_STATES : int
	{
		TTIRES_NORMAL			= 1,
		TTIRES_HOT				= 2,
		TTIRES_SELECTED			= 3,
		TTIRES_DISABLED			= 4,
		TTIRES_FOCUSED			= 5,
	}


	public enum TAB_TOPTABITEMBOTHEDGES_STATES : int
	{
		TTIBES_NORMAL			= 1,
		TTIBES_HOT				= 2,
		TTIBES_SELECTED			= 3,
		TTIBES_DISABLED			= 4,
		TTIBES_FOCUSED			= 5,
	}
}
