using System.Collections.Generic;

namespace Sage.Reporting.Model
{
	/// <summary>
	/// A part of a report's definition; each element holds the elements beneath it.
	/// </summary>
	public interface IElement
	{
		string Name { get; set; }

		IElements Children { get; }
	}

	/// <summary>
	/// The elements beneath an element, in order.
	/// </summary>
	public interface IElements : IEnumerable<IElement>
	{
	}
}
