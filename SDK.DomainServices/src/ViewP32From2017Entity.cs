using SDK.DomainServices.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using SDK.CrossCutting;

namespace SDK.DomainServices
{
	/// <summary>
	/// The metadata type associated with <see cref="ViewP32From2017Entity" />.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in Entity.Metadata.cs style files where
	/// the necessary related assembly attributes are preceded with <c>#if MetaData</c>.
	/// The usage conditions need to reference the original file so that the
	/// <see cref="MetadataType" /> attribute can point to the correct metadata type.
	/// </remarks>
	public class ViewP32From2017EntityMetadata
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="ViewP32From2017EntityMetadata" /> class.
		/// </summary>

		public ViewP32From2017EntityMetadata()
		{
		}
	}

	/// <summary>
	/// Entity ViewP32From2017Entity.
	/// </summary>
	/// <remarks>
	/// This template content is designed for use in the Entity.cs style files.
	/// The content assumes the existence of a corresponding metadata type where
	/// the use of the metadata is usually conditioned with the compiler directive <c>#if MetaData</c>.
	/// </remarks>
	[AccessTableSource("view_p32from2017_2018")]
	[MetadataType(typeof(ViewP32From2017EntityMetadata))]
	public class ViewP32From2017Entity : IDomainEntity
	{
		#region Entity Construction and Property definition

		/// <summary>
		/// The instance field for the flyweight identifier.
		/// </summary>
		private ViewP32From2017Identifier uid = new ViewP32From2017Identifier();

		/// <summary>
		/// As with the other views, the parent is always a fresh CompanyIdentifier, so Parent never
		/// returns null.
		/// </summary>
		private CompanyIdentifier parent = new CompanyIdentifier();

		/// <summary>
		/// Gets the unique identity that defines this instance.
		/// </summary>
		/// <remarks>
		/// Returns <see langword="null" /> if identity is undefined.
		/// </remarks>
		public virtual IIdentifier UID
		{
			get
			{
				return uid;
			}
			set
			{
				// Throws InvalidCastException for any other identifier type; null is accepted and
				// makes Validate report a missing UID.
				uid = (ViewP32From2017Identifier)value;
			}
		}

		
		/// <summary>
		/// Get the parent identifier if it has one.
		/// </summary>
		/// <remarks>
		/// Gets returns <see langword="null"/> only if the derived entity has no parent.
		/// Where the parent identifier is known but the entity has no parent, this setter
		/// has no effect.
		/// </remarks>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return parent;
			}
			// The assigned value is ignored; only a null UID is replaced.
			set
			{
				if (uid == null)
				{
					uid = new ViewP32From2017Identifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the derived entity has a parent identifier not.
		/// </summary>
		public virtual bool HasParent
		{
			get
			{
                return true;
			}
		}

		/// <summary>
		/// Gets the value indicating the run-time type of the UID property.
		/// </summary>
		public virtual System.Type IdentityType
		{
			get
			{
				return typeof(ViewP32From2017Identifier);
			}
		}

		/// <summary>
		/// Gets the value indicating the run-time type of the Parent property.
		/// </summary>
		public virtual System.Type ParentIdentityType
		{
			get
			{
				return typeof(CompanyIdentifier);
			}
		}


		

		/// <summary>
		/// Validates all properties of this instance against predefined constraints and business rules
		/// and returns the results.
		/// </summary>
		/// <param name="validationContext">
		/// Provides additional context that should be utilized by the validation logic.
		/// </param>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// This class maps no columns, so the UID check and the shared validator are all
			// Validate does.
			if (UID == null)
				yield return new ValidationResult("This entity must have a UID.", "UID", UID, Parent);
			foreach (var validationResult in EntityValidator.Validate(this, validationContext))
				yield return validationResult;
		}

		/// <summary>
		/// Returns a clone of this instance.
		/// </summary>
		/// <remarks>The clone operation returns a shallow copy of this instance.</remarks>
		public virtual object Clone()
		{
			// With no mapped properties there is nothing to copy; the clone carries only fresh
			// identifiers.
			ViewP32From2017Entity clone = new ViewP32From2017Entity();


			return clone;
		}

		/// <summary>
		/// Gets the hash code.
		/// </summary>
		/// <returns>The hash code.</returns>
		public override int GetHashCode()
		{
			// only non-null properties are included using the double-hashing approach.
			// this prevents points with Nan or Null from colliding on the same hash code.
			int hash = 37;
			

			// No properties are hashed, so every instance returns the seed of 37.
			return hash;
		}
		
		#endregion
	}
}
