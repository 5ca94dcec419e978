using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using SDK.DomainServices.Interfaces;
using SDK.CrossCutting;
using SDK.DomainServices;

namespace SDK.DomainServices
{
	/// <summary>
	/// This is the metadata implementation for the TYEProgressEntity entity;
	/// it specifies validation attributes for the entity's properties.
	/// </summary>
	public class TYEProgressEntityMetadata
	{
	}
}
