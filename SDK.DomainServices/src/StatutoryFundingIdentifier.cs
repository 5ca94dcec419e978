namespace SDK.DomainServices
{
	using System;
	using CrossCutting;

	///<summary>
	///The <see cref="StatutoryFundingIdentifier"/> represents the unique identity of a <see cref="StatutoryFundingEntity"/>.
	///</summary>

	public partial class StatutoryFundingIdentifier : IParentIdentifier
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
		///The EndOfTaxYear of the StatutoryFunding.
		///</summary>
		[AccessColumnSource("EndOfTaxYear")]
		public DateTime EndOfTaxYear { get; set; }

		///<summary>
		///The <see cref="IIdentifier" /> requires the <see cref="AutoNumber"/> to be defined but it is not required for this entity.
		///</summary>
		public int AutoNumber { set { } get { return -1; } }
	}
}
