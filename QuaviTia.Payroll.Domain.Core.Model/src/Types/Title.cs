namespace QuaviTia.Payroll.Domain.Core.Model.Types
{
	/// <summary>
	/// Enums for Title maintenance
	/// Details as per HMRC’s list of available titles.
	/// Title 
	/// </summary>
	public enum Title
	{
		/// <summary>
		/// This is normally used for a man, whether they’re single, married or divorced.
		///  Title 
		/// </summary>
		Mr,

		/// <summary>
		/// This is normally used for a woman who is or has been married and wishes to identify herself as 
		/// such.
		///  Title 
		/// </summary>
		Mrs,

		/// <summary>
		/// This is normally used for a single woman who doesn’t wish to identify herself as married.
		///  Title 
		/// </summary>
		Miss,

		/// <summary>
		/// This is increasingly used as a neutral term, hiding gender and marital status.
		///  Title 
		/// </summary>
		Ms,

		/// <summary>
		/// Values are implicit and count from Mr = 0, so Dr is 4; inserting or reordering members
		/// changes the number of every later title.
		/// </summary>
		Dr,

		Sir,

		Prof,

		TheRev,

		/// <summary>
		/// Title has no DefaultValue attribute, so an unset Title is 0, which reads as Mr.
		/// </summary>
		TheHon
	}
}
