namespace SDK.DomainServices
{
	using SDK.CrossCutting;
	using SDK.DomainServices.Interfaces;
	using System.CodeDom.Compiler;
	using System.Collections.Generic;
	using System.ComponentModel.DataAnnotations;
	using System.Diagnostics.CodeAnalysis;
	using System.Linq;
	using System.Xml.Serialization;
	using System;

	#region Entity Identifier

	/// <summary>
	/// This class provides access to the IIdentifier object
	/// </summary>
	public class UpdateHistoryIdentifier : IParentIdentifier
	{
		/// <summary>
		/// Projection type field
		/// </summary>
		public string ProjectionType { get; set; }

		/// <summary>
		/// Concurrency token field
		/// </summary>
		public System.Int32 ConcurrencyToken { get; set; }

		/// <summary>
		/// HistoryReference field
		/// </summary>
		[AccessColumnSource("HistoryRef")]
		public System.String HistoryReference { get; set; }

		/// <summary>
		/// EmployeeReference field
		/// </summary>
		[AccessColumnSource("Reference")]
		public System.Int32 EmployeeReference { get; set; }

		#region Incremental identifiers
		/// <summary>
		/// AutoNumber field
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
		#endregion
		#region Object members
					/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// The clone copies only the two key fields. ProjectionType and ConcurrencyToken keep
			// their defaults, so a cloned key carries no projection or concurrency token.
			return new UpdateHistoryIdentifier()
			{
				HistoryReference = HistoryReference,
				EmployeeReference = EmployeeReference
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash starts at 37 and folds in each key field in turn through Entity.Hash.
			// Changing the order or the set of fields changes every stored hash. Keep this list
			// the same as the fields Equals compares, so equal keys always hash alike.
			int hash = 37;
			Entity.Hash(ref hash, HistoryReference);
			Entity.Hash(ref hash, EmployeeReference);
			return hash;
		}

		/// <summary>
		/// Internal hash method, returns 0 for a null object.
		/// </summary>
		private int Hash(object obj)
		{
			// A null argument maps to 0 instead of throwing on GetHashCode.
			if (null == obj)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Override the equals method to compare the identifier fields of the objects
		/// </summary>
		/// <param name="obj">The object against which to test</param>
		/// <returns>True if this object is the same as the object passed in.</returns>
		public override bool Equals(object obj)
		{
			// Null is never equal to an instance, as the Equals contract requires.
			if (null == obj)
			{
				return false;
			}
			// An object of any other type fails this cast and compares unequal instead of
			// throwing.
			UpdateHistoryIdentifier compareTo = obj as UpdateHistoryIdentifier;
			// Only HistoryReference and EmployeeReference decide equality. Two keys that differ
			// only in ProjectionType or ConcurrencyToken count as equal.
			if (null == compareTo)
				return false;
			else if (this.HistoryReference != compareTo.HistoryReference)
				return false;
			else if (this.EmployeeReference != compareTo.EmployeeReference)
				return false;

			else
				return true;
		}
		#endregion
	}
	#endregion

	public class UserNameEntityMetadata
	{
	}

	/// <summary>
	/// UserNameEntity : 
	/// </summary>
	[AccessTableSource("sgtbl_UserNames")]
	[MetadataType(typeof(UserNameEntityMetadata))]
	public class UserNameEntity : IDomainEntity
	{
		// Identifier member
		private UserNameIdentifier uid = new UserNameIdentifier();

		#region Constructor
		/// <summary>
		/// UserNameEntity : Constructor
		/// </summary>
		public UserNameEntity()
		{
			// A new login starts at clearance 0, the lowest value Validate accepts. No message
			// suppression is set.
			this.SecurityClearance = 0;
			this.SuppressEmployeeMessages = false;
			this.SuppressProcessMessages = false;
			this.SuppressOtherMessages = false;
			// Every pay-frequency access flag defaults to true, so a new login can reach all
			// frequencies until a flag is cleared.
			this.AccessWeekly = true;
			this.AccessFort = true;
			this.AccessFour = true;
			this.AccessMonthly = true;
			this.AccessLower = true;
			// The auto-enrol setting is a nullable int rather than a flag, and it starts at 0.
			this.SuppressAutoEnrolMessages = 0;
			this.AccessAnnually = true;
		}
		#endregion

		#region Entity Identifier
		/// <summary>
		/// Gets the unique identifier for this entity (and any inheriting entities).
		/// </summary>        
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// The value is cast with "as", so assigning an identifier of any other type leaves uid
			// null. Validate then reports the missing UID.
			set { this.uid = value as UserNameIdentifier; }
		}

		// Parent member
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Gets the parent identifier (if there is one) for this entity (and inheriting entities).
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			// The getter always returns the company key created with the entity.
			get
			{
				return this.parent;
			}
			set
			{
				// The value passed in is not stored. The setter only puts back a fresh
				// UserNameIdentifier if the UID has been cleared.
				if (this.uid == null)
				{
					this.uid = new UserNameIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the entity has a parent.
		/// </summary>
		public virtual bool HasParent { get { return true; } }

		/// <summary>
		/// Gets the type th euid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type IdentityType { get { return typeof(UserNameIdentifier); } }

		/// <summary>
		/// Gets the type the parent uid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		#endregion

		#region Validation Methods
		/// <summary>
		/// Validates the entity
		/// </summary>
		/// <param name="validationContext">IEntityValidationContext</param>
		/// <returns>A collection of validation failures</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// This method is an iterator, so none of the checks run until the caller enumerates
			// the results. Each failure is yielded as it is found.
			if (null == this.UID)
			{
				yield return new ValidationResult(
				"This entity must have a UID.",
				"UID",
				UID,
				Parent);
			}
			// A null Name skips this check. Only an empty string is reported, so a name made of
			// spaces passes.
			if (validationContext.ShouldValidate("Name") && null != this.Name)
			{
				if (string.Empty == this.Name)
				{
					yield return new ValidationResult(
					"This field cannot be empty.",
					"Name",
					UID,
					Parent);
				}
			}

			// Clearance must lie in 0 to 9 inclusive. For example, -1 gets the minimum message and
			// 10 gets the maximum message. A null clearance skips both checks.
			if (validationContext.ShouldValidate("SecurityClearance"))
			{
				if (this.SecurityClearance != null)
				{
					if (SecurityClearance < 0)
					{
						yield return new ValidationResult(
						string.Format("This field has a minimum value of {0}.", "0"),
						"SecurityClearance",
						UID,
						Parent);
					}
				}
			}

			// This bound is checked in its own block, so a value can never get both the minimum
			// and the maximum message.
			if (validationContext.ShouldValidate("SecurityClearance"))
			{
				if (this.SecurityClearance != null)
				{
					if (SecurityClearance > 9)
					{
						yield return new ValidationResult(
						string.Format("This field has a maximum value of {0}.", "9"),
						"SecurityClearance",
						UID,
						Parent);
					}
				}
			}

			// Attribute-driven checks run after the hand-written ones, so their failures come last
			// in the sequence.
			foreach (ValidationResult result in EntityValidator.Validate<UserNameEntity>(this, validationContext))
			{
				yield return result;
			}
		}
		#endregion


		#region Properties
		/// <summary>
		/// Name : A property
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = ValidationString.m21024FieldMaximumStringLength)]
		[AccessColumnSource("UserName")]
		public virtual System.String Name { get; set; }

		/// <summary>
		/// Password : A property
		/// </summary>
		[AccessColumnSource("Password")]
		public virtual System.String Password { get; set; }

		/// <summary>
		/// SecurityClearance : A property
		/// </summary>
		[Range(typeof(int), "0", "9", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("SecurityClearance")]
		public virtual System.Nullable<System.Int32> SecurityClearance { get; set; }

		/// <summary>
		/// SuppressEmployeeMessages : A property
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("SuppressEmployeeMessages")]
		public virtual System.Boolean SuppressEmployeeMessages { get; set; }

		/// <summary>
		/// SuppressProcessMessages : A property
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("SuppressProcessMessages")]
		public virtual System.Boolean SuppressProcessMessages { get; set; }

		/// <summary>
		/// SuppressOtherMessages : A property
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("SuppressOtherMessages")]
		public virtual System.Boolean SuppressOtherMessages { get; set; }

		/// <summary>
		/// AccessWeekly : Allow access to weekly payroll systems ?
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("AccessWeekly")]
		public virtual System.Boolean AccessWeekly { get; set; }

		/// <summary>
		/// AccessFort : Allow access to fortngithly payroll systems ?
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("AccessFort")]
		public virtual System.Boolean AccessFort { get; set; }

		/// <summary>
		/// AccessFour : Allow access to four weekly payroll systems ?
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("AccessFour")]
		public virtual System.Boolean AccessFour { get; set; }

		/// <summary>
		/// AccessMonthly : Allow access to monthly payroll systems ?
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("AccessMonthly")]
		public virtual System.Boolean AccessMonthly { get; set; }

		/// <summary>
		/// AccessLower : Allow access to lower payroll systems ?
		/// </summary>
		[Range(typeof(bool), "0", "1", ErrorMessage = ValidationString.m21031Field0OutOfRangeWithExample)]
		[AccessColumnSource("AccessLower")]
		public virtual System.Boolean AccessLower { get; set; }

		/// <summary>
		/// SuppressAutoEnrolMessages : A property
		/// </summary>
		[AccessColumnSource("SuppressAutoEnrolMessages")]
		public virtual System.Nullable<System.Int32> SuppressAutoEnrolMessages { get; set; }

		/// <summary>
		/// SecurityQuestion : A property
		/// </summary>
		[AccessColumnSource("SecurityQuestion")]
		public virtual System.String SecurityQuestion { get; set; }

		/// <summary>
		/// SecurityAnswer : A property
		/// </summary>
		[AccessColumnSource("SecurityAnswer")]
		public virtual System.String SecurityAnswer { get; set; }

		/// <summary>
		/// BureauManagerCreated : A property
		/// </summary>
		[AccessColumnSource("BureauManagerCreated")]
		public virtual System.Boolean BureauManagerCreated { get; set; }

		/// <summary>
		/// AccessAnnually : A property
		/// </summary>
		[AccessColumnSource("AccessAnnually")]
		public virtual System.Boolean AccessAnnually { get; set; }

		/// <summary>
		/// UUID : Intuit Data Protect (IDP) implementation
		/// </summary>
		[AccessColumnSource("UUID")]
		public virtual System.String UUID { get; set; }
		#endregion
		#region Object members
		/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// The clone copies the data columns but not the identifier or parent. It gets the
			// fresh keys that every new instance creates.
			return new UserNameEntity()
			{
				Name = Name,
				Password = Password,
				SecurityClearance = SecurityClearance,
				SuppressEmployeeMessages = SuppressEmployeeMessages,
				SuppressProcessMessages = SuppressProcessMessages,
				SuppressOtherMessages = SuppressOtherMessages,
				AccessWeekly = AccessWeekly,
				AccessFort = AccessFort,
				AccessFour = AccessFour,
				AccessMonthly = AccessMonthly,
				AccessLower = AccessLower,
				SuppressAutoEnrolMessages = SuppressAutoEnrolMessages,
				SecurityQuestion = SecurityQuestion,
				SecurityAnswer = SecurityAnswer,
				BureauManagerCreated = BureauManagerCreated,
				AccessAnnually = AccessAnnually,
				UUID = UUID
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash covers the data columns only, not the UID. Two rows with identical data but
			// different keys hash alike.
			int hash = 37;
			Entity.Hash(ref hash, Name);
			Entity.Hash(ref hash, Password);
			Entity.Hash(ref hash, SecurityClearance);
			Entity.Hash(ref hash, SuppressEmployeeMessages);
			Entity.Hash(ref hash, SuppressProcessMessages);
			Entity.Hash(ref hash, SuppressOtherMessages);
			Entity.Hash(ref hash, AccessWeekly);
			Entity.Hash(ref hash, AccessFort);
			Entity.Hash(ref hash, AccessFour);
			Entity.Hash(ref hash, AccessMonthly);
			Entity.Hash(ref hash, AccessLower);
			Entity.Hash(ref hash, SuppressAutoEnrolMessages);
			Entity.Hash(ref hash, SecurityQuestion);
			Entity.Hash(ref hash, SecurityAnswer);
			Entity.Hash(ref hash, BureauManagerCreated);
			Entity.Hash(ref hash, AccessAnnually);
			Entity.Hash(ref hash, UUID);
			return hash;
		}
		#endregion
	}

	#region Entity Identifier

	/// <summary>
	/// This class provides access to the IIdentifier object
	/// </summary>
	public class UserNameIdentifier : IParentIdentifier
	{
		/// <summary>
		/// Projection type field
		/// </summary>
		public string ProjectionType { get; set; }

		/// <summary>
		/// Concurrency token field
		/// </summary>
		public System.Int32 ConcurrencyToken { get; set; }

		/// <summary>
		/// Reference field
		/// </summary>
		[AccessColumnSource("Reference")]
		public System.Int32 Reference { get; set; }

		#region Incremental identifiers
		/// <summary>
		/// AutoNumber field
		/// </summary>
		public Int32 AutoNumber
		{
			// Unlike the other identifiers here, AutoNumber is backed by Reference. A number
			// assigned through AutoNumber becomes the key, and reading it returns the key.
			get { return this.Reference; }
			set { this.Reference = value; }
		}
		#endregion
		#region Object members
					/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// Only Reference is copied. ProjectionType and ConcurrencyToken reset to their
			// defaults.
			return new UserNameIdentifier()
			{
				Reference = Reference
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash depends on Reference alone, matching the single field that Equals compares.
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		/// <summary>
		/// Internal hash method, returns 0 for a null object.
		/// </summary>
		private int Hash(object obj)
		{
			if (null == obj)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Override the equals method to compare the identifier fields of the objects
		/// </summary>
		/// <param name="obj">The object against which to test</param>
		/// <returns>True if this object is the same as the object passed in.</returns>
		public override bool Equals(object obj)
		{
			// Null is never equal to an instance.
			if (null == obj)
			{
				return false;
			}
			UserNameIdentifier compareTo = obj as UserNameIdentifier;
			if (null == compareTo)
				return false;
			else if (this.Reference != compareTo.Reference)
				return false;

			else
				return true;
		}
		#endregion
	}
	#endregion

	public class VarianceReportEntityMetadata
	{
	}

	/// <summary>
	/// VarianceReportEntity : Payroll variance report interface
	/// </summary>
	[AccessTableSource("sgtbl_VarianceReport")]
	[MetadataType(typeof(VarianceReportEntityMetadata))]
	public class VarianceReportEntity : IDomainEntity
	{
		// Identifier member
		private VarianceReportIdentifier uid = new VarianceReportIdentifier();

		#region Constructor
		/// <summary>
		/// VarianceReportEntity : Payroll variance report interface Constructor
		/// </summary>
		public VarianceReportEntity()
		{
			// Amounts and percentages start at 0.0 rather than null, so a new row reads as no
			// variance.
			this.EmployeeReference = 0;
			this.PreviousValue = 0.0;
			this.CurrentValue = 0.0;
			this.VarAsAmt = 0.0;
			this.VarAsPct = 0.0;
		}
		#endregion

		#region Entity Identifier
		/// <summary>
		/// Gets the unique identifier for this entity (and any inheriting entities).
		/// </summary>        
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// A non-VarianceReportIdentifier value leaves uid null, which Validate reports.
			set { this.uid = value as VarianceReportIdentifier; }
		}

		// Parent member
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Gets the parent identifier (if there is one) for this entity (and inheriting entities).
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			// The value passed in is not stored. The setter only rebuilds a missing UID.
			set
			{
				if (this.uid == null)
				{
					this.uid = new VarianceReportIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the entity has a parent.
		/// </summary>
		public virtual bool HasParent { get { return true; } }

		/// <summary>
		/// Gets the type th euid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type IdentityType { get { return typeof(VarianceReportIdentifier); } }

		/// <summary>
		/// Gets the type the parent uid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		#endregion

		#region Validation Methods
		/// <summary>
		/// Validates the entity
		/// </summary>
		/// <param name="validationContext">IEntityValidationContext</param>
		/// <returns>A collection of validation failures</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// The checks run lazily when the results are enumerated.
			if (null == this.UID)
			{
				yield return new ValidationResult(
				"This entity must have a UID.",
				"UID",
				UID,
				Parent);
			}
			// A null Description skips the check. Only an empty string is reported.
			if (validationContext.ShouldValidate("Description") && null != this.Description)
			{
				if (string.Empty == this.Description)
				{
					yield return new ValidationResult(
					"This field cannot be empty.",
					"Description",
					UID,
					Parent);
				}
			}

			// Attribute checks follow the hand-written ones.
			foreach (ValidationResult result in EntityValidator.Validate<VarianceReportEntity>(this, validationContext))
			{
				yield return result;
			}
		}
		#endregion


		#region Properties
		/// <summary>
		/// EmployeeReference : Employee reference
		/// </summary>
		[AccessColumnSource("EmployeeReference")]
		public virtual System.Nullable<System.Int32> EmployeeReference { get; set; }

		/// <summary>
		/// Description : Description of the data
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = ValidationString.m21024FieldMaximumStringLength)]
		[AccessColumnSource("Description")]
		public virtual System.String Description { get; set; }

		/// <summary>
		/// PreviousValue : Field value from previous file
		/// </summary>
		[AccessColumnSource("PreviousValue")]
		public virtual System.Nullable<System.Double> PreviousValue { get; set; }

		/// <summary>
		/// CurrentValue : Field value from current file
		/// </summary>
		[AccessColumnSource("CurrentValue")]
		public virtual System.Nullable<System.Double> CurrentValue { get; set; }

		/// <summary>
		/// VarAsAmt : Difference
		/// </summary>
		[AccessColumnSource("VarAsAmt")]
		public virtual System.Nullable<System.Double> VarAsAmt { get; set; }

		/// <summary>
		/// VarAsPct : Difference as a percentage
		/// </summary>
		[AccessColumnSource("VarAsPct")]
		public virtual System.Nullable<System.Double> VarAsPct { get; set; }
		#endregion
		#region Object members
		/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// The clone carries no identifier from this row. It gets new default keys.
			return new VarianceReportEntity()
			{
				EmployeeReference = EmployeeReference,
				Description = Description,
				PreviousValue = PreviousValue,
				CurrentValue = CurrentValue,
				VarAsAmt = VarAsAmt,
				VarAsPct = VarAsPct
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// Nullable doubles are hashed as they stand, so a null and 0.0 can give different
			// hashes.
			int hash = 37;
			Entity.Hash(ref hash, EmployeeReference);
			Entity.Hash(ref hash, Description);
			Entity.Hash(ref hash, PreviousValue);
			Entity.Hash(ref hash, CurrentValue);
			Entity.Hash(ref hash, VarAsAmt);
			Entity.Hash(ref hash, VarAsPct);
			return hash;
		}
		#endregion
	}

	#region Entity Identifier

	/// <summary>
	/// This class provides access to the IIdentifier object
	/// </summary>
	public class VarianceReportIdentifier : IParentIdentifier
	{
		/// <summary>
		/// Projection type field
		/// </summary>
		public string ProjectionType { get; set; }

		/// <summary>
		/// Concurrency token field
		/// </summary>
		public System.Int32 ConcurrencyToken { get; set; }

		/// <summary>
		/// Reference field
		/// </summary>
		[AccessColumnSource("Reference")]
		public System.Int32 Reference { get; set; }

		#region Incremental identifiers
		/// <summary>
		/// AutoNumber field
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
		#endregion
		#region Object members
					/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// Only Reference is copied.
			return new VarianceReportIdentifier()
			{
				Reference = Reference
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash uses Reference alone, as Equals does.
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		/// <summary>
		/// Internal hash method, returns 0 for a null object.
		/// </summary>
		private int Hash(object obj)
		{
			if (null == obj)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Override the equals method to compare the identifier fields of the objects
		/// </summary>
		/// <param name="obj">The object against which to test</param>
		/// <returns>True if this object is the same as the object passed in.</returns>
		public override bool Equals(object obj)
		{
			if (null == obj)
			{
				return false;
			}
			// Other types compare unequal. Otherwise only Reference decides equality.
			VarianceReportIdentifier compareTo = obj as VarianceReportIdentifier;
			if (null == compareTo)
				return false;
			else if (this.Reference != compareTo.Reference)
				return false;

			else
				return true;
		}
		#endregion
	}
	#endregion

	public class ViewAbsenceDiaryEntityMetadata
	{
	}

	/// <summary>
	/// ViewAbsenceDiaryEntity : 
	/// </summary>
	[AccessTableSource("view_absencediary")]
	[MetadataType(typeof(ViewAbsenceDiaryEntityMetadata))]
	public class ViewAbsenceDiaryEntity : IDomainEntity
	{
		// Identifier member
		private ViewAbsenceDiaryIdentifier uid = new ViewAbsenceDiaryIdentifier();

		#region Constructor
		/// <summary>
		/// ViewAbsenceDiaryEntity : Constructor
		/// </summary>
		public ViewAbsenceDiaryEntity()
		{
			// MonthIndex starts at 0. It is the value rows sort by, per its property comment.
			this.MonthIndex = 0;
			// Month and the day strings start empty rather than null.
			this.Month = "";
			this.Day1 = "";
			this.Day2 = "";
			this.Day4 = "";
			this.Day5 = "";
			this.Day6 = "";
			this.Day7 = "";
			this.Day8 = "";
			this.Day9 = "";
			this.Day10 = "";
			this.Day11 = "";
			this.Day12 = "";
			this.Day13 = "";
			this.Day14 = "";
			this.Day15 = "";
			this.Day16 = "";
			this.Day17 = "";
			this.Day18 = "";
			this.Day19 = "";
			this.Day20 = "";
			this.Day21 = "";
			this.Day22 = "";
			this.Day23 = "";
			this.Day24 = "";
			this.Day25 = "";
			this.Day26 = "";
			this.Day27 = "";
			this.Day28 = "";
			this.Day29 = "";
			this.Day30 = "";
			this.Day31 = "";
		}
		#endregion

		#region Entity Identifier
		/// <summary>
		/// Gets the unique identifier for this entity (and any inheriting entities).
		/// </summary>        
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Assigning another identifier type leaves uid null.
			set { this.uid = value as ViewAbsenceDiaryIdentifier; }
		}

		// Parent member
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Gets the parent identifier (if there is one) for this entity (and inheriting entities).
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				// The value passed in is not stored. The setter only rebuilds a missing UID.
				if (this.uid == null)
				{
					this.uid = new ViewAbsenceDiaryIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the entity has a parent.
		/// </summary>
		public virtual bool HasParent { get { return true; } }

		/// <summary>
		/// Gets the type th euid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type IdentityType { get { return typeof(ViewAbsenceDiaryIdentifier); } }

		/// <summary>
		/// Gets the type the parent uid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		#endregion

		#region Validation Methods
		/// <summary>
		/// Validates the entity
		/// </summary>
		/// <param name="validationContext">IEntityValidationContext</param>
		/// <returns>A collection of validation failures</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// For this view, the only hand-written check is for a missing UID. Everything else
			// comes from the attribute validator.
			if (null == this.UID)
			{
				yield return new ValidationResult(
				"This entity must have a UID.",
				"UID",
				UID,
				Parent);
			}

			foreach (ValidationResult result in EntityValidator.Validate<ViewAbsenceDiaryEntity>(this, validationContext))
			{
				yield return result;
			}
		}
		#endregion


		#region Properties
		/// <summary>
		/// MonthIndex : Index of the month for sorting
		/// </summary>
		[AccessColumnSource("MonthIndex")]
		public virtual System.Nullable<System.Int16> MonthIndex { get; set; }

		/// <summary>
		/// Month : Month as 'January 2007'
		/// </summary>
		[AccessColumnSource("Month")]
		public virtual System.String Month { get; set; }

		/// <summary>
		/// Day1 : Character for day 1
		/// </summary>
		[AccessColumnSource("Day1")]
		public virtual System.String Day1 { get; set; }

		/// <summary>
		/// Day2 : Character for day 2
		/// </summary>
		[AccessColumnSource("Day2")]
		public virtual System.String Day2 { get; set; }

		/// <summary>
		/// Day3 : Character for day 3
		/// </summary>
		[AccessColumnSource("Day3")]
		public virtual System.String Day3 { get; set; }

		/// <summary>
		/// Day4 : Character for day 4
		/// </summary>
		[AccessColumnSource("Day4")]
		public virtual System.String Day4 { get; set; }

		/// <summary>
		/// Day5 : Character for day 5
		/// </summary>
		[AccessColumnSource("Day5")]
		public virtual System.String Day5 { get; set; }

		/// <summary>
		/// Day6 : Character for day 6
		/// </summary>
		[AccessColumnSource("Day6")]
		public virtual System.String Day6 { get; set; }

		/// <summary>
		/// Day7 : Character for day 7
		/// </summary>
		[AccessColumnSource("Day7")]
		public virtual System.String Day7 { get; set; }

		/// <summary>
		/// Day8 : Character for day 8
		/// </summary>
		[AccessColumnSource("Day8")]
		public virtual System.String Day8 { get; set; }

		/// <summary>
		/// Day9 : Character for day 9
		/// </summary>
		[AccessColumnSource("Day9")]
		public virtual System.String Day9 { get; set; }

		/// <summary>
		/// Day10 : Character for day 10
		/// </summary>
		[AccessColumnSource("Day10")]
		public virtual System.String Day10 { get; set; }

		/// <summary>
		/// Day11 : Character for day 11
		/// </summary>
		[AccessColumnSource("Day11")]
		public virtual System.String Day11 { get; set; }

		/// <summary>
		/// Day12 : Character for day 12
		/// </summary>
		[AccessColumnSource("Day12")]
		public virtual System.String Day12 { get; set; }

		/// <summary>
		/// Day13 : Character for day 13
		/// </summary>
		[AccessColumnSource("Day13")]
		public virtual System.String Day13 { get; set; }

		/// <summary>
		/// Day14 : Character for day 14
		/// </summary>
		[AccessColumnSource("Day14")]
		public virtual System.String Day14 { get; set; }

		/// <summary>
		/// Day15 : Character for day 15
		/// </summary>
		[AccessColumnSource("Day15")]
		public virtual System.String Day15 { get; set; }

		/// <summary>
		/// Day16 : Character for day 16
		/// </summary>
		[AccessColumnSource("Day16")]
		public virtual System.String Day16 { get; set; }

		/// <summary>
		/// Day17 : Character for day 17
		/// </summary>
		[AccessColumnSource("Day17")]
		public virtual System.String Day17 { get; set; }

		/// <summary>
		/// Day18 : Character for day 18
		/// </summary>
		[AccessColumnSource("Day18")]
		public virtual System.String Day18 { get; set; }

		/// <summary>
		/// Day19 : Character for day 19
		/// </summary>
		[AccessColumnSource("Day19")]
		public virtual System.String Day19 { get; set; }

		/// <summary>
		/// Day20 : Character for day 20
		/// </summary>
		[AccessColumnSource("Day20")]
		public virtual System.String Day20 { get; set; }

		/// <summary>
		/// Day21 : Character for day 21
		/// </summary>
		[AccessColumnSource("Day21")]
		public virtual System.String Day21 { get; set; }

		/// <summary>
		/// Day22 : Character for day 22
		/// </summary>
		[AccessColumnSource("Day22")]
		public virtual System.String Day22 { get; set; }

		/// <summary>
		/// Day23 : Character for day 23
		/// </summary>
		[AccessColumnSource("Day23")]
		public virtual System.String Day23 { get; set; }

		/// <summary>
		/// Day24 : Character for day 24
		/// </summary>
		[AccessColumnSource("Day24")]
		public virtual System.String Day24 { get; set; }

		/// <summary>
		/// Day25 : Character for day 25
		/// </summary>
		[AccessColumnSource("Day25")]
		public virtual System.String Day25 { get; set; }

		/// <summary>
		/// Day26 : Character for day 26
		/// </summary>
		[AccessColumnSource("Day26")]
		public virtual System.String Day26 { get; set; }

		/// <summary>
		/// Day27 : Character for day 27
		/// </summary>
		[AccessColumnSource("Day27")]
		public virtual System.String Day27 { get; set; }

		/// <summary>
		/// Day28 : Character for day 28
		/// </summary>
		[AccessColumnSource("Day28")]
		public virtual System.String Day28 { get; set; }

		/// <summary>
		/// Day29 : Character for day 29
		/// </summary>
		[AccessColumnSource("Day29")]
		public virtual System.String Day29 { get; set; }

		/// <summary>
		/// Day30 : Character for day 30
		/// </summary>
		[AccessColumnSource("Day30")]
		public virtual System.String Day30 { get; set; }

		/// <summary>
		/// Day31 : Character for day 31
		/// </summary>
		[AccessColumnSource("Day31")]
		public virtual System.String Day31 { get; set; }
		#endregion
		#region Object members
		/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// All 31 day columns and the month fields are copied, but not the identifier.
			return new ViewAbsenceDiaryEntity()
			{
				MonthIndex = MonthIndex,
				Month = Month,
				Day1 = Day1,
				Day2 = Day2,
				Day3 = Day3,
				Day4 = Day4,
				Day5 = Day5,
				Day6 = Day6,
				Day7 = Day7,
				Day8 = Day8,
				Day9 = Day9,
				Day10 = Day10,
				Day11 = Day11,
				Day12 = Day12,
				Day13 = Day13,
				Day14 = Day14,
				Day15 = Day15,
				Day16 = Day16,
				Day17 = Day17,
				Day18 = Day18,
				Day19 = Day19,
				Day20 = Day20,
				Day21 = Day21,
				Day22 = Day22,
				Day23 = Day23,
				Day24 = Day24,
				Day25 = Day25,
				Day26 = Day26,
				Day27 = Day27,
				Day28 = Day28,
				Day29 = Day29,
				Day30 = Day30,
				Day31 = Day31
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// Every day column feeds the hash in order, from MonthIndex through Day31. Adding or
			// reordering columns changes the result.
			int hash = 37;
			Entity.Hash(ref hash, MonthIndex);
			Entity.Hash(ref hash, Month);
			Entity.Hash(ref hash, Day1);
			Entity.Hash(ref hash, Day2);
			Entity.Hash(ref hash, Day3);
			Entity.Hash(ref hash, Day4);
			Entity.Hash(ref hash, Day5);
			Entity.Hash(ref hash, Day6);
			Entity.Hash(ref hash, Day7);
			Entity.Hash(ref hash, Day8);
			Entity.Hash(ref hash, Day9);
			Entity.Hash(ref hash, Day10);
			Entity.Hash(ref hash, Day11);
			Entity.Hash(ref hash, Day12);
			Entity.Hash(ref hash, Day13);
			Entity.Hash(ref hash, Day14);
			Entity.Hash(ref hash, Day15);
			Entity.Hash(ref hash, Day16);
			Entity.Hash(ref hash, Day17);
			Entity.Hash(ref hash, Day18);
			Entity.Hash(ref hash, Day19);
			Entity.Hash(ref hash, Day20);
			Entity.Hash(ref hash, Day21);
			Entity.Hash(ref hash, Day22);
			Entity.Hash(ref hash, Day23);
			Entity.Hash(ref hash, Day24);
			Entity.Hash(ref hash, Day25);
			Entity.Hash(ref hash, Day26);
			Entity.Hash(ref hash, Day27);
			Entity.Hash(ref hash, Day28);
			Entity.Hash(ref hash, Day29);
			Entity.Hash(ref hash, Day30);
			Entity.Hash(ref hash, Day31);
			return hash;
		}
		#endregion
	}

	#region Entity Identifier

	/// <summary>
	/// This class provides access to the IIdentifier object
	/// </summary>
	public class ViewAbsenceDiaryIdentifier : IParentIdentifier
	{
		/// <summary>
		/// Projection type field
		/// </summary>
		public string ProjectionType { get; set; }

		/// <summary>
		/// Concurrency token field
		/// </summary>
		public System.Int32 ConcurrencyToken { get; set; }

		/// <summary>
		/// Reference field
		/// </summary>
		[AccessColumnSource("Reference")]
		public System.Int32 Reference { get; set; }

		#region Incremental identifiers
		/// <summary>
		/// AutoNumber field
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
		#endregion
		#region Object members
					/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// Only Reference is copied.
			return new ViewAbsenceDiaryIdentifier()
			{
				Reference = Reference
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash uses Reference alone, in step with Equals.
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		/// <summary>
		/// Internal hash method, returns 0 for a null object.
		/// </summary>
		private int Hash(object obj)
		{
			if (null == obj)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Override the equals method to compare the identifier fields of the objects
		/// </summary>
		/// <param name="obj">The object against which to test</param>
		/// <returns>True if this object is the same as the object passed in.</returns>
		public override bool Equals(object obj)
		{
			if (null == obj)
			{
				return false;
			}
			// Other types compare unequal. Only Reference decides equality.
			ViewAbsenceDiaryIdentifier compareTo = obj as ViewAbsenceDiaryIdentifier;
			if (null == compareTo)
				return false;
			else if (this.Reference != compareTo.Reference)
				return false;

			else
				return true;
		}
		#endregion
	}
	#endregion

	public class ViewAbsenceHistoryEntityMetadata
	{
	}

	/// <summary>
	/// ViewAbsenceHistoryEntity : 
	/// </summary>
	[AccessTableSource("view_absencehistory")]
	[MetadataType(typeof(ViewAbsenceHistoryEntityMetadata))]
	public class ViewAbsenceHistoryEntity : IDomainEntity
	{
		// Identifier member
		private ViewAbsenceHistoryIdentifier uid = new ViewAbsenceHistoryIdentifier();

		#region Constructor
		/// <summary>
		/// ViewAbsenceHistoryEntity : Constructor
		/// </summary>
		public ViewAbsenceHistoryEntity()
		{
			// The numeric fields start at zero rather than null.
			this.HalfDayType = 0;
			this.AbsCategory = 0;
			this.NoOfDays = 0.0;
			// A new history row starts with diary char "U" rather than an empty string.
			this.DiaryChar = "U";
			this.NumberOfHours = 0.0;
		}
		#endregion

		#region Entity Identifier
		/// <summary>
		/// Gets the unique identifier for this entity (and any inheriting entities).
		/// </summary>        
		public virtual IIdentifier UID
		{
			get { return this.uid; }
			// Assigning another identifier type leaves uid null.
			set { this.uid = value as ViewAbsenceHistoryIdentifier; }
		}

		// Parent member
		private CompanyIdentifier parent = new CompanyIdentifier();
		/// <summary>
		/// Gets the parent identifier (if there is one) for this entity (and inheriting entities).
		/// </summary>
		public virtual IParentIdentifier Parent
		{
			get
			{
				return this.parent;
			}
			set
			{
				// The value passed in is not stored. The setter only rebuilds a missing UID.
				if (this.uid == null)
				{
					this.uid = new ViewAbsenceHistoryIdentifier();
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the entity has a parent.
		/// </summary>
		public virtual bool HasParent { get { return true; } }

		/// <summary>
		/// Gets the type th euid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type IdentityType { get { return typeof(ViewAbsenceHistoryIdentifier); } }

		/// <summary>
		/// Gets the type the parent uid will be, when it is returned,
		/// avoids having to call entityUID.GetType()
		/// </summary>
		public virtual Type ParentIdentityType { get { return typeof(CompanyIdentifier); } }
		#endregion

		#region Validation Methods
		/// <summary>
		/// Validates the entity
		/// </summary>
		/// <param name="validationContext">IEntityValidationContext</param>
		/// <returns>A collection of validation failures</returns>
		public virtual IEnumerable<IValidationResult> Validate(IEntityValidationContext validationContext)
		{
			// For this view, the only hand-written check is for a missing UID. Attribute checks,
			// such as the Narrative length, run after it.
			if (null == this.UID)
			{
				yield return new ValidationResult(
				"This entity must have a UID.",
				"UID",
				UID,
				Parent);
			}

			foreach (ValidationResult result in EntityValidator.Validate<ViewAbsenceHistoryEntity>(this, validationContext))
			{
				yield return result;
			}
		}
		#endregion


		#region Properties
		/// <summary>
		/// AbsStartDate : Absence start date
		/// </summary>
		[AccessColumnSource("AbsStartDate")]
		public virtual System.DateTime AbsStartDate { get; set; }

		/// <summary>
		/// HalfDayType : Half day type
		/// </summary>
		[AccessColumnSource("HalfDayType")]
		public virtual System.Int16 HalfDayType { get; set; }

		/// <summary>
		/// AbsEndDate : Absence end date
		/// </summary>
		[AccessColumnSource("AbsEndDate")]
		public virtual System.DateTime AbsEndDate { get; set; }

		/// <summary>
		/// AbsCategory : Absence category
		/// </summary>
		[AccessColumnSource("AbsCategory")]
		public virtual System.Nullable<System.Int16> AbsCategory { get; set; }

		/// <summary>
		/// AbsenceType : Absence type
		/// </summary>
		[AccessColumnSource("AbsenceType")]
		public virtual System.String AbsenceType { get; set; }

		/// <summary>
		/// NoOfDays : Number of days
		/// </summary>
		[AccessColumnSource("NoOfDays")]
		public virtual System.Nullable<System.Double> NoOfDays { get; set; }

		/// <summary>
		/// Narrative : Narrative
		/// </summary>
		[StringLength(-1, MinimumLength = 1, ErrorMessage = ValidationString.m21024FieldMaximumStringLength)]
		[AccessColumnSource("Narrative")]
		public virtual System.String Narrative { get; set; }

		/// <summary>
		/// DateSetPermanent : Date you set the permanent record for this period
		/// </summary>
		[AccessColumnSource("DateSetPermanent")]
		public virtual System.Nullable<System.DateTime> DateSetPermanent { get; set; }

		/// <summary>
		/// DiaryChar : Original diary char
		/// </summary>
		[AccessColumnSource("DiaryChar")]
		public virtual System.String DiaryChar { get; set; }

		/// <summary>
		/// Hourly : Does the start date record the number of hours taken
		/// </summary>
		[AccessColumnSource("Hourly")]
		public virtual System.Nullable<System.Int32> Hourly { get; set; }

		/// <summary>
		/// NumberOfHours : The number of hours the employee is declaring as an absence
		/// </summary>
		[AccessColumnSource("NumberOfHours")]
		public virtual System.Nullable<System.Double> NumberOfHours { get; set; }
		#endregion
		#region Object members
		/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// The dates are value types and copy by value. The clone gets fresh keys rather than
			// this row's.
			return new ViewAbsenceHistoryEntity()
			{
				AbsStartDate = AbsStartDate,
				HalfDayType = HalfDayType,
				AbsEndDate = AbsEndDate,
				AbsCategory = AbsCategory,
				AbsenceType = AbsenceType,
				NoOfDays = NoOfDays,
				Narrative = Narrative,
				DateSetPermanent = DateSetPermanent,
				DiaryChar = DiaryChar,
				Hourly = Hourly,
				NumberOfHours = NumberOfHours
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The start and end dates always take part in the hash because they cannot be null.
			// The nullable fields hash as they stand.
			int hash = 37;
			Entity.Hash(ref hash, AbsStartDate);
			Entity.Hash(ref hash, HalfDayType);
			Entity.Hash(ref hash, AbsEndDate);
			Entity.Hash(ref hash, AbsCategory);
			Entity.Hash(ref hash, AbsenceType);
			Entity.Hash(ref hash, NoOfDays);
			Entity.Hash(ref hash, Narrative);
			Entity.Hash(ref hash, DateSetPermanent);
			Entity.Hash(ref hash, DiaryChar);
			Entity.Hash(ref hash, Hourly);
			Entity.Hash(ref hash, NumberOfHours);
			return hash;
		}
		#endregion
	}

	#region Entity Identifier

	/// <summary>
	/// This class provides access to the IIdentifier object
	/// </summary>
	public class ViewAbsenceHistoryIdentifier : IParentIdentifier
	{
		/// <summary>
		/// Projection type field
		/// </summary>
		public string ProjectionType { get; set; }

		/// <summary>
		/// Concurrency token field
		/// </summary>
		public System.Int32 ConcurrencyToken { get; set; }

		/// <summary>
		/// Reference field
		/// </summary>
		[AccessColumnSource("Reference")]
		public System.Int32 Reference { get; set; }

		#region Incremental identifiers
		/// <summary>
		/// AutoNumber field
		/// </summary>
		public Int32 AutoNumber { get { return -1; } set { } }
		#endregion
		#region Object members
					/// <summary>
		/// Clone method
		/// </summary>
		/// <returns>Return a clone of this object</returns>
		public virtual object Clone()
		{
			// Only Reference is copied.
			return new ViewAbsenceHistoryIdentifier()
			{
				Reference = Reference
			};
		}
		/// <summary>
		/// get hash code
		/// </summary>
		/// <returns>Return the unique hash for this object</returns>
		public override int GetHashCode()
		{
			// The hash uses Reference alone, matching Equals.
			int hash = 37;
			Entity.Hash(ref hash, Reference);
			return hash;
		}

		/// <summary>
		/// Internal hash method, returns 0 for a null object.
		/// </summary>
		private int Hash(object obj)
		{
			if (null == obj)
				return 0;
			return obj.GetHashCode();
		}

		/// <summary>
		/// Override the equals method to compare the identifier fields of the objects
		/// </summary>
		/// <param name="obj">The object against which to test</param>
		/// <returns>True if this object is the same as the object passed in.</returns>
		public override bool Equals(object obj)
		{
			if (null == obj)
			{
				return false;
			}
			// Other types compare unequal. Only Reference decides equality.
			ViewAbsenceHistoryIdentifier compareTo = obj as ViewAbsenceHistoryIdentifier;
			if (null == compareTo)
				return false;
			else if (this.Reference != compareTo.Reference)
				return false;

			else
				return true;
		}
		#endregion
	}
	#endregion

	public class ViewAbsencePatternsEntityMetadata
	{
	}
}
