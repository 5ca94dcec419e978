using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sage.Query.Engine.Model;
using Sage.Query.Engine.Model.DataProvider;

namespace Sage.Query.Engine.DataProvider.Default
{
	public class Schema : ISchema
	{
		private ISchemaObjects _objects = new SchemaObjects();
		private ISchemaJoins _joins = new SchemaJoins();

		public string Name { get; set; }

		public string Description { get; set; }

		public string LongDescription { get; set; }

		public ISchemaObjects Objects
		{
			get { return _objects; }
			set { _objects = value; }
		}

		public ISchemaJoins Joins
		{
			get { return _joins; }
			set { _joins = value; }
		}
	}

	/// <summary>
	/// A schema with further schemas beside it, whose objects its joins may link.
	/// </summary>
	public class CompositeSchema : Schema
	{
		private Schemas _secondarySchemas = new Schemas();

		public Schemas SecondarySchemas
		{
			get { return _secondarySchemas; }
			set { _secondarySchemas = value; }
		}
	}

	public class Schemas : Collection<ISchema>
	{
	}

	public class SchemaObjects : Collection<ISchemaObject>, ISchemaObjects
	{
		public ISchemaObject this[string name]
		{
			get { return this.FirstOrDefault(o => string.Equals(o.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}
	}

	public class SchemaObject : ISchemaObject
	{
		private ISchemaProperties _properties;

		public SchemaObject()
		{
			Properties = new SchemaProperties();
		}

		public string Name { get; set; }

		public string Description { get; set; }

		public string LongDescription { get; set; }

		public string[] Keywords { get; set; }

		/// <summary>
		/// The object's properties; properties added to them belong to this object.
		/// </summary>
		public virtual ISchemaProperties Properties
		{
			get { return _properties; }
			set
			{
				_properties = value;
				if (value is SchemaProperties && ((SchemaProperties)value).Owner == null)
					((SchemaProperties)value).Owner = this;
			}
		}
	}

	public class SchemaProperties : Collection<ISchemaProperty>, ISchemaProperties
	{
		/// <summary>
		/// The object the properties belong to.
		/// </summary>
		public ISchemaObject Owner { get; set; }

		public ISchemaProperty this[string name]
		{
			get { return this.FirstOrDefault(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}

		protected override void InsertItem(int index, ISchemaProperty item)
		{
			SchemaProperty property = item as SchemaProperty;
			if (property != null && property.Object == null)
				property.Object = Owner;
			base.InsertItem(index, item);
		}
	}

	/// <summary>
	/// A property whose values are of <see cref="RuntimeType"/>; the subclasses say what kind of
	/// value it holds.
	/// </summary>
	public class SchemaProperty : ISchemaProperty
	{
		public SchemaProperty()
		{
			RuntimeType = typeof(object);
		}

		public string Name { get; set; }

		public string Description { get; set; }

		public string LongDescription { get; set; }

		public ISchemaObject Object { get; set; }

		public string DdlType { get; set; }

		public Type RuntimeType { get; set; }

		public int Length { get; set; }

		public AggregateFunction DefaultAggregateFunction { get; set; }
	}

	public class StringSchemaProperty : SchemaProperty
	{
		public StringSchemaProperty()
		{
			RuntimeType = typeof(string);
		}
	}

	/// <summary>
	/// Long text.
	/// </summary>
	public class MemoSchemaProperty : StringSchemaProperty
	{
	}

	public class IntegerSchemaProperty : SchemaProperty
	{
		public IntegerSchemaProperty()
		{
			RuntimeType = typeof(long);
			DefaultAggregateFunction = AggregateFunction.Sum;
		}
	}

	/// <summary>
	/// A number; it has a display length as text has, so it is a kind of string property.
	/// </summary>
	public class NumericalSchemaProperty : StringSchemaProperty, INumericalSchemaProperty
	{
		public NumericalSchemaProperty()
		{
			RuntimeType = typeof(decimal);
			DefaultAggregateFunction = AggregateFunction.Sum;
		}

		public int DecimalPlaces { get; set; }
	}

	/// <summary>
	/// How a currency property finds its currency: none, one given currency, or per row from an
	/// expression.
	/// </summary>
	public enum CurrencySchemaMode
	{
		None,
		Specific,
		Variable
	}

	public class CurrencySchemaProperty : NumericalSchemaProperty
	{
		public CurrencySchemaMode CurrencyMode { get; set; }

		/// <summary>
		/// The currency code where the mode is Specific.
		/// </summary>
		public string SpecificCurrency { get; set; }

		/// <summary>
		/// The expression giving each row's currency where the mode is Variable.
		/// </summary>
		public string CurrencyExpression { get; set; }
	}

	/// <summary>
	/// A yes/no value.
	/// </summary>
	public class BoolSchemaProperty : SchemaProperty
	{
		public BoolSchemaProperty()
		{
			RuntimeType = typeof(bool);
		}
	}

	public class DateTimeSchemaProperty : SchemaProperty
	{
		public DateTimeSchemaProperty()
		{
			RuntimeType = typeof(DateTime);
		}
	}

	/// <summary>
	/// A date without a time of day.
	/// </summary>
	public class DateSchemaProperty : DateTimeSchemaProperty
	{
	}

	/// <summary>
	/// A time of day without a date.
	/// </summary>
	public class TimeSchemaProperty : DateTimeSchemaProperty
	{
	}

	public class BinarySchemaProperty : SchemaProperty
	{
		public BinarySchemaProperty()
		{
			RuntimeType = typeof(byte[]);
		}
	}

	/// <summary>
	/// The bytes of an image.
	/// </summary>
	public class ImageDataSchemaProperty : BinarySchemaProperty
	{
	}

	/// <summary>
	/// The name of a file holding an image.
	/// </summary>
	public class ImageFilenameSchemaProperty : StringSchemaProperty
	{
	}

	public class SchemaJoins : Collection<ISchemaJoin>, ISchemaJoins
	{
	}

	public class SchemaJoin : ISchemaJoin
	{
		private IJoins _joins = new Joins();

		public string Name { get; set; }

		public string Description { get; set; }

		public IJoins Joins
		{
			get { return _joins; }
			set { _joins = value; }
		}
	}

	/// <summary>
	/// A kind of report a data provider offers, with the attributes its queries run with.
	/// </summary>
	[Serializable]
	public class ReportType
	{
		private IAttributes _queryAttributes = new Attributes();

		public string Name { get; set; }

		public IAttributes QueryAttributes
		{
			get { return _queryAttributes; }
			set { _queryAttributes = value; }
		}
	}

	/// <summary>
	/// A named group of the report types a data provider offers, with groups inside it.
	/// </summary>
	[Serializable]
	public class ReportTypeGroup : Sage.Reporting.Services.IReportTypeGroup
	{
		private readonly List<Sage.Reporting.Services.IReportTypeGroup> _subGroups = new List<Sage.Reporting.Services.IReportTypeGroup>();
		private readonly List<ReportType> _reportTypes = new List<ReportType>();

		public string Name { get; set; }

		public IList<Sage.Reporting.Services.IReportTypeGroup> SubGroups
		{
			get { return _subGroups; }
		}

		public List<ReportType> ReportTypes
		{
			get { return _reportTypes; }
		}

		System.Collections.IList Sage.Reporting.Services.IReportTypeGroup.ReportTypes
		{
			get { return _reportTypes; }
		}
	}
}
