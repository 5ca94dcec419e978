/*
 * Attribute holds a name and a value, and serializes the value as its assembly-qualified type name
 * plus invariant-culture text. The deserializing constructor reverses this by parsing enums by
 * name and converting other types from text. Attributes keeps a list in insertion order. Lookup,
 * Contains, Add and Remove all use the same case-insensitive linear search, so names that differ
 * only in case count as the same attribute.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.Serialization;
using Sage.Query.Engine.Model;

namespace Sage.Query.Engine
{
	/// <summary>
	/// A named value. Serialized, a value of a simple type is kept as invariant text with the
	/// name of its type.
	/// </summary>
	[Serializable]
	public class Attribute : IAttribute, ISerializable
	{
		private readonly string _name;
		private object _value;

		public Attribute(string name, object value)
		{
			if (name == null)
				throw new ArgumentNullException("name");
			_name = name;
			_value = value;
		}

		protected Attribute(SerializationInfo info, StreamingContext context)
		{
			_name = info.GetString("Name");
			string typeName = info.GetString("Type");
			// A null type name means the value was null when serialized, so the value text is not
			// read and _value stays null.
			if (typeName != null)
			{
				Type type = Type.GetType(typeName, true);
				string text = info.GetString("Value");
				// Only enums and types that Convert.ChangeType can build from a string come back;
				// for any other type, ChangeType throws.
				_value = type.IsEnum ? Enum.Parse(type, text) : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("Name", _name);
			info.AddValue("Type", (_value == null) ? null : _value.GetType().AssemblyQualifiedName);
			info.AddValue("Value", Convert.ToString(_value, CultureInfo.InvariantCulture));
		}

		public string Name
		{
			get { return _name; }
		}

		public object Value
		{
			get { return _value; }
			set { _value = value; }
		}
	}

	/// <summary>
	/// Attributes kept in the order they were added, found by name case-insensitively.
	/// </summary>
	[Serializable]
	public class Attributes : IAttributes
	{
		private readonly List<IAttribute> _attributes = new List<IAttribute>();

		public Attributes()
		{
		}

		/// <summary>
		/// A copy of the given attributes.
		/// </summary>
		public Attributes(IEnumerable<IAttribute> attributes)
		{
			if (attributes != null)
			{
				foreach (IAttribute attribute in attributes)
					Add(attribute);
			}
		}

		public int Count
		{
			get { return _attributes.Count; }
		}

		/// <summary>
		/// The attribute of that name, or null.
		/// </summary>
		public IAttribute this[string name]
		{
			get
			{
				int index = IndexOf(name);
				return (index < 0) ? null : _attributes[index];
			}
		}

		public bool Contains(string name)
		{
			return IndexOf(name) >= 0;
		}

		public void Add(IAttribute attribute)
		{
			if (attribute == null)
				throw new ArgumentNullException("attribute");
			// A name already present is replaced at its old index, so order and Count stay the
			// same: adding "name" after "Name" swaps the entry in place.
			int index = IndexOf(attribute.Name);
			if (index < 0)
				_attributes.Add(attribute);
			else
				_attributes[index] = attribute;
		}

		public void Remove(string name)
		{
			// A name that is not present is ignored rather than reported.
			int index = IndexOf(name);
			if (index >= 0)
				_attributes.RemoveAt(index);
		}

		private int IndexOf(string name)
		{
			return _attributes.FindIndex(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase));
		}

		public IEnumerator<IAttribute> GetEnumerator()
		{
			return _attributes.GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return GetEnumerator();
		}
	}
}
