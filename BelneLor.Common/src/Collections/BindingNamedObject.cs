/*
 * Raises PropertyChanged when the name actually changes, for data binding. While paired
 * BeginUpdate/EndUpdate calls are open, those events are muted.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using BelneLor.Common.Events;
using BelneLor.Common.Exceptions;

namespace BelneLor.Common.Collections {
	public class BindingNamedObject : NamedObject, IBindingObject {

		#region public constants

		public const string PROPERTY_NAME = "Name";

		#endregion

		/// <summary>
		/// Depth of open BeginUpdate calls; events flow only while it is zero.
		/// </summary>
		private int _iUpdateCounter;

		public BindingNamedObject() : this((string)null) {
		}

		public BindingNamedObject(string name) : base(name) {
			_iUpdateCounter = 0;
		}

		#region public delegates

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region protected delegates

		protected virtual void OnPropertyChanged(string name) {
			// Events raised while updating are dropped, not queued for EndUpdate.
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

				// Assigning the current name, e.g. "A" over "A", raises no event.
				if (base.Name != value) {
					
					base.Name = value;
					OnPropertyChanged(PROPERTY_NAME);

				}
				
			}

		}
		
		#endregion

		#region IBindingObject Members

		public bool IsUpdating {
			get {
				return (_iUpdateCounter > 0);
			}
		}

		public virtual void BeginUpdate() {
			_iUpdateCounter++;
		}

		public virtual void EndUpdate() {

			// Checked before decrementing, so an unmatched EndUpdate goes through ExceptionManager
			// instead of silently lowering the counter.
			if (_iUpdateCounter == 0) {
				ExceptionManager.ThrowInvalidOperationException();
			}

			_iUpdateCounter--;

		}

		#endregion

	}

}
