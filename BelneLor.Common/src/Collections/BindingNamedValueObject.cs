/*
 * Holds a name and a value and raises PropertyChanged from either setter, for data binding. Every
 * notification passes through OnPropertyChanged, which drops it while a nesting update counter is
 * above zero.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using BelneLor.Common.Events;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Collections {
	public class BindingNamedValueObject : NamedValueObject, IBindingObject {

		#region public constants

		public const string PROPERTY_VALUE = "Value";

		public const string PROPERTY_NAME = "Name";

		#endregion

		#region private fields

		private int _iUpdateCounter;
		
		#endregion

		/// <summary>
		/// Chains to base(null, null), so a default instance has no name and no value.
		/// </summary>
		public BindingNamedValueObject() : this((string)null) {
		}

		public BindingNamedValueObject(string  name) : this(name, null) {
		}

		public BindingNamedValueObject(string name, object value) : base(name, value) {
			_iUpdateCounter = 0;
		}

		#region public delegates

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region protected delegates

		protected virtual void OnPropertyChanged(string name) {
			// Skipped events are lost; EndUpdate raises nothing afterwards.
			if (PropertyChanged != null && !IsUpdating) {
				PropertyChangedEventArgsEx.Invoke(PropertyChanged, this, name);
			}
		}

		#endregion

		#region public properties

		[XmlAttribute()]
		public override string Name {

			get {
				return base.Name;
			}

			set {

				// No equality check, so reassigning the same name still raises the event.
				base.Name = value;
				OnPropertyChanged(PROPERTY_NAME);

			}

		}

		public override object Value {

			get {
				return base.Value;
			}

			set {

				// Likewise, every assignment raises a Value notification, even an unchanged one.
				base.Value = value;
				OnPropertyChanged(PROPERTY_VALUE);

			}

		}

		#endregion

		#region IBindingObject Members

		public bool IsUpdating {
			get {
				return (_iUpdateCounter > 0);
			}
		}

		/// <summary>
		/// Calls nest: two BeginUpdate calls need two EndUpdate calls before events resume.
		/// </summary>
		public void BeginUpdate() {
			_iUpdateCounter++;
		}

		public void EndUpdate() {

			if (_iUpdateCounter == 0) {
				ExceptionManager.ThrowInvalidOperationException();
			}

			_iUpdateCounter--;

		}

		#endregion

	}

}
