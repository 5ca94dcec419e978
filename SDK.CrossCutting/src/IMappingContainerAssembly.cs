/*
 * Exposes one reflection Assembly through a read-only property.
 */
using System.Reflection;

namespace SDK.CrossCutting
{
	public interface IMappingContainerAssembly
	{
		Assembly Assembly { get; }
	}
}
