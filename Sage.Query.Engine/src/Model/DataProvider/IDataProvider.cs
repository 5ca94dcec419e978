using System;

namespace Sage.Query.Engine.Model.DataProvider
{
	/// <summary>
	/// A source of data for queries: it describes its data (schema) and runs queries against it.
	/// </summary>
	public interface IDataProvider
	{
		string Name { get; set; }

		/// <summary>
		/// The provider's own settings, usually a connection string.
		/// </summary>
		object Configuration { get; set; }

		IDataProviderCapabilities Capabilities { get; }

		/// <summary>
		/// Attributes that apply to every query the provider runs; a query's own attributes win.
		/// </summary>
		IAttributes Attributes { get; set; }

		/// <summary>
		/// Throws where the provider cannot run the query.
		/// </summary>
		void Validate(IQuery query);

		IRowReader Run(IQuery query);

		/// <summary>
		/// Cancels the queries the provider is running.
		/// </summary>
		void Cancel();

		ISchema GetSchema(IAttributes queryAttributes);
	}

	public interface IDataProvider2 : IDataProvider
	{
		/// <summary>
		/// Cancels one running query.
		/// </summary>
		void Cancel(IQuery query);
	}

	/// <summary>
	/// What a provider can do for the engine.
	/// </summary>
	[Flags]
	public enum Capabilities
	{
		None = 0,
		Selection = 0x01,
		Aggregates = 0x02,
		InnerJoin = 0x04,
		JoinSupport = 0x08,
		LeftAndRightOuterJoinSupport = 0x10,
		InternalOuterJoinSupport = 0x20,
		BulkUploadSupport = 0x40
	}

	public interface IDataProviderCapabilities
	{
		Capabilities Capabilities { get; }
	}

	/// <summary>
	/// Runs insert, update and delete queries; a provider that changes data offers it.
	/// </summary>
	public interface IWriteQueryService
	{
		/// <summary>
		/// Returns the number of rows changed.
		/// </summary>
		int Execute(IWriteQuery query);
	}
}
