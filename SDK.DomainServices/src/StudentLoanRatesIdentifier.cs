namespace SDK.DomainServices
{
	using CrossCutting;

	///<summary>
	///The <see cref="StudentLoanRatesIdentifier"/> represents the unique identity of a <see cref="StudentLoanRatesEntity"/>.
	///</summary>

	public partial class StudentLoanRatesIdentifier : IParentIdentifier
	{
		///<summary>
		///The name used to selecting the correct entity data projections.
		///</summary>
		public string ProjectionType { get; set; }

		///<summary>
		///Used to calculate optimistic concurrency of concrete types within a database.
		///</summary>
		public int ConcurrencyToken { get; set; }

		///<summary>
		///The Reference of the StudentLoanRates.
		///</summary>
		[AccessColumnSource("Reference")]
		public int Reference { get; set; }

		///<summary>
		///The <see cref="IIdentifier" /> requires the <see cref="AutoNumber"/> to be defined but it is not required for this entity.
		///</summary>
		public int AutoNumber { set { } get { return -1; } }
	}
}
