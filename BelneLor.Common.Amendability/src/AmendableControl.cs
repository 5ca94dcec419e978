/*
 * Wraps Windows Forms controls so that script code gets a limited, forwarding view of each control
 * and its children. AmendableControl passes a chosen set of properties and methods to the control
 * it holds, and it re-raises that control's events with itself as the sender. Its Controls
 * property is an AmendableControlsCollection over the control's child collection. The int indexer,
 * the string indexer and the enumerator all turn raw controls into wrappers through one shared
 * table that maps each control to a WeakReference, so one live control maps to one wrapper however
 * it is reached. Add creates child controls by type name, and Remove can take out only the ones
 * that were given a name when they were added.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using BelneLor.Common.UI;
using BelneLor.Common.Utilities;
using BelneLor.Common.ScriptEngine;

namespace BelneLor.Common.Amendability
{
	#region AmendableCollectionBase class

	/// <summary>
	/// Each read through the int indexer, the string indexer or enumeration converts a raw child
	/// control into its cached wrapper. Changes go straight to the live ControlCollection, so Count
	/// and indexes always match the control's actual children.
	/// </summary>
	public class AmendableCollectionBase : IList, ICollection
	{
        /// <summary>
        /// This is the live child collection of the wrapped control, not a copy, so every add,
        /// remove and index acts on it directly.
        /// </summary>
        private Control.ControlCollection _oControls;
        /// <summary>
        /// Maps each control to a WeakReference of its wrapper, so repeated lookups of a live
        /// wrapper return the same instance without keeping it alive. Keyed by the control itself,
        /// so controls sharing a name (including empty names) each have their own slot.
        /// </summary>
        private Hashtable _oHash;
        /// <summary>
        /// Holds the controls created by Add with an explicit instance name, keyed by that name.
        /// Remove checks it, and because Hashtable.Add is used, adding a duplicate name throws
        /// ArgumentException.
        /// </summary>
        private Hashtable _oNewControls;
        #region AmendableCollectionBase constructor

        public AmendableCollectionBase(Control.ControlCollection col)
        {
            _oControls = col;
			_oHash = new Hashtable(_oControls.Count);
			_oNewControls = new Hashtable();
        }

		#endregion
		#region IList interface methods

		/// <summary>
		/// Unlike Remove, this removes whatever control is at the index, including controls this
		/// collection did not create.
		/// </summary>
		public void RemoveAt(int index)
		{
            _oControls.RemoveAt(index);
		}

		public void Insert(int index, object value)
		{
			// do nothing
		}

		/// <summary>
		/// Acts only on a wrapper whose current Name is a key in _oNewControls, that is, a control
		/// added through Add with an instance name. Any other value is ignored without error,
		/// including a wrapper of a control that was already present.
		/// </summary>
		public void Remove(Object value)
		{
			if (value is AmendableControl)
			{
				string strName = ((AmendableControl)value).Name;

				// The lookup uses the wrapper's Name at the time of the call, so a control renamed
				// after Add no longer matches its recorded key.
				if (_oNewControls.ContainsKey(strName))
				{
					// The control removed is the one the wrapper holds, and dropping the name
					// entry lets a later Add use that name again.
					_oControls.Remove(((AmendableControl)value).UnderlyingControl);
					_oNewControls.Remove(strName);
				}
			}
		}

		public bool Contains(Object value)
		{
			// The test is made on the underlying control, so two different wrappers of the same
			// control both return true; values that are not wrappers return false.
			return (value is AmendableControl) ? _oControls.Contains(((AmendableControl)value).UnderlyingControl): false;
		}

		public void Clear()
		{
            // do nothing
		}

		public int IndexOf(Object value)
		{
            return 0; // do nothing
		}

		/// <summary>
		/// IList entry point: a string is taken as a full control type name and added with no
		/// instance name, so that control can never be removed through Remove. Any other value adds
		/// nothing and returns -1.
		/// </summary>
		public int Add(Object value)
		{
            if (value is string)
            {
                return Add((string)value, null);
            }

            return -1;
		}

        /// <summary>
        /// Creates the control by reflection from its full type name, which needs a public
        /// parameterless constructor, then appends it as the last child and returns its index.
        /// Example: with three existing children, Add(typeName, "gauge1") names the new control
        /// gauge1, records it and returns 3. An object that is not a Control is discarded and -1 is
        /// returned. Failures while loading or constructing are passed on as exceptions.
        /// </summary>
        public int Add(string strFullControlTypeName,
            string strInstanceName)
        {
            // BelneLor.Common.Utilities.Assembly.LoadFrom finds the assembly from the namespace of
            // the full type name, so the same string serves to load the assembly and to get the type.
            Object aRet = System.Activator.CreateInstance(Assembly.LoadFrom(strFullControlTypeName).GetType(strFullControlTypeName));

            if (aRet is Control)
            {
                Control newControl = (Control)aRet;

                // When the name is null the control keeps its default name and is not recorded
                // in _oNewControls.
                if (strInstanceName != null)
                {
                    newControl.Name = strInstanceName;
                }

                // The name is recorded before the control is attached, so a duplicate instance
                // name throws here and the new control is never added to _oControls.
                if (strInstanceName != null)
                {
                    _oNewControls.Add(strInstanceName, newControl);
                }
                _oControls.Add(newControl);

                // ControlCollection.Add appends, so this is normally the Count from before the
                // call.
                return _oControls.IndexOf(newControl);
            }

            return -1;
        }

		public bool IsReadOnly
		{
			get { return true; }
		}

		public object this[int index]
		{
			get
			{
				// Goes through the wrapper cache, so repeated reads of the same index return the
				// same AmendableControl while the same control stays there. An out-of-range index
				// throws from the underlying collection.
				return GetOrCreateAmendableControl(_oControls[index]);
			}
			set
			{
			}
		}

		/// <summary>
		/// Returns the cached wrapper for ctl. It builds and caches a new wrapper under a fresh
		/// WeakReference when there is no entry or when the old target has been collected. A null
		/// ctl returns null. The enumerator has its own copy of this logic over the same table, so
		/// any change to the caching rule must be made in both places.
		/// </summary>
		private AmendableControl GetOrCreateAmendableControl(Control ctl)
		{
			if (ctl != null)
			{
				if (_oHash.ContainsKey(ctl))
				{
					WeakReference wr = (WeakReference)_oHash[ctl];

					AmendableControl amendableControl;

					if (wr.IsAlive)
					{
						amendableControl = (AmendableControl)wr.Target;
					}
					else
					{
						amendableControl = new AmendableControl(ctl);
						// The dead entry is removed first because Hashtable.Add throws on a key
						// that already exists.
						_oHash.Remove(ctl);
						wr = new WeakReference(amendableControl);
						_oHash.Add(ctl, wr);
					}

					return amendableControl;
				}
				else
				{
					AmendableControl amendableControl = new AmendableControl(ctl);
					WeakReference wr = new WeakReference(amendableControl);
					_oHash.Add(ctl, wr);

					return amendableControl;
				}
			}

			return null;
		}

		/// <summary>
		/// Scans only the direct children in order and compares Name with ordinal, case-sensitive
		/// ==. When names repeat the first match wins, and null is returned when nothing matches.
		/// Nested controls are not searched; AmendableForm.FindControlByName does that.
		/// </summary>
		public AmendableControl this[string strName]
		{
			get
			{
				foreach (Control oControl in _oControls)
				{
					if (oControl.Name == strName)
					{
						return GetOrCreateAmendableControl(oControl);
					}
				}

				return null;
			}
			set
			{
			}
		}

		public bool IsFixedSize
		{
			get { return true; }
		}

		public void CopyTo(Array array, int index)
		{
            // do nothing
		}

		public bool IsSynchronized
		{
			get { return true; }
		}

		/// <summary>
		/// Live count of the underlying children, including controls that have never been wrapped.
		/// </summary>
		public int Count
		{
            get { return _oControls.Count; }
		}

		public object SyncRoot
		{
			get { return null; }
		}

		/// <summary>
		/// The enumerator gets the same _oHash, so foreach returns the same wrapper instances as
		/// the indexers.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new AmendableControlEnumerator(_oControls.GetEnumerator(), _oHash);
		}

		/// <summary>
		/// Adapts the ControlCollection enumerator: MoveNext and Reset pass straight through, and
		/// Current wraps the current control each time it is read.
		/// </summary>
		public class AmendableControlEnumerator : System.Collections.IEnumerator
		{
			private IEnumerator _oControlEnumerator;
			private Hashtable _oHash;

			public AmendableControlEnumerator(
				IEnumerator oEnum,
				Hashtable hash)
			{
				_oControlEnumerator = oEnum;
				_oHash = hash;
			}

			public void Reset()
			{
				_oControlEnumerator.Reset();
			}

			public Boolean MoveNext()
			{
				 return _oControlEnumerator.MoveNext();
			}

			public Object Current
			{
				get
				{
					// The cast relies on the underlying enumerator returning Control instances, as
					// a ControlCollection does. Every read goes through the cache, so reading
					// Current twice returns the same wrapper.
					return GetOrCreateAmendableControl((Control)_oControlEnumerator.Current);
				}
			}

			/// <summary>
			/// Does the same lookup as the outer GetOrCreateAmendableControl on the table passed in
			/// at construction, so entries it creates are also seen by the collection's indexers.
			/// </summary>
			private AmendableControl GetOrCreateAmendableControl(Control ctl)
			{
				if (ctl != null)
				{
					if (_oHash.ContainsKey(ctl))
					{
						WeakReference wr = (WeakReference)_oHash[ctl];

						AmendableControl amendableControl;

						if (wr.IsAlive)
						{
							amendableControl = (AmendableControl)wr.Target;
						}
						else
						{
							amendableControl = new AmendableControl(ctl);
							_oHash.Remove(ctl);
							wr = new WeakReference(amendableControl);
							_oHash.Add(ctl, wr);
						}

						return amendableControl;
					}
					else
					{
						AmendableControl amendableControl = new AmendableControl(ctl);
						WeakReference wr = new WeakReference(amendableControl);
						_oHash.Add(ctl, wr);

						return amendableControl;
					}
				}

				return null;
			}
		}

		#endregion
	}

	#endregion
	#region ExtendControl class

    /// <summary>
    /// A forwarding layer over one control: each exposed property and method reads or writes the
    /// wrapped control directly and keeps no state of its own. Each exposed event is re-raised from
    /// the matching control event with this wrapper as the sender. A wrapper can be built around
    /// null, but then Controls is null and every forwarded member throws NullReferenceException.
    /// </summary>
    public class AmendableControl
	{
		/// <summary>
		/// Set once in the constructor and cleared only by Dispose; UnderlyingControl exposes it.
		/// </summary>
		protected Control _oControl;
        /// <summary>
        /// Built once from the control's child collection, so Controls returns the same collection,
        /// and with it the same wrapper cache, every time it is read.
        /// </summary>
        private AmendableControlsCollection _oCollection;


        // These are currently allowed to be changed.

        [Description("Gets or sets which edges of the control are anchored to the edges of its container.")]
        public AnchorStyles Anchor
        {
            get { return _oControl.Anchor; }
            set { _oControl.Anchor = value; }
        }

        [Description("Gets or sets the background color for the control.")]
        public Color BackColor
        {
            get { return _oControl.BackColor; }
            set { _oControl.BackColor = value; }
        }

        [Description("Gets or sets the background image displayed in the control.")]
        public Image BackgroundImage
        {
            get { return _oControl.BackgroundImage; }
            set { _oControl.BackgroundImage = value; }
        }

        [Description("Gets the distance between the bottom edge of the control and the top edge of its container's client area.")]
        public int Bottom
        {
            get { return _oControl.Bottom; }
        }

        [Description("Gets or sets the size and location of the control.")]
        public Rectangle Bounds
        {
            get { return _oControl.Bounds; }
            set { _oControl.Bounds = value; }
        }

        [Description("Gets a value indicating whether the control can receive focus.")]
        public bool CanFocus
        {
            get { return _oControl.CanFocus; }
        }

        [Description("Gets a value indicating whether the control can be selected.")]
        public bool CanSelect
        {
            get { return _oControl.CanSelect; }
        }

        [Description("Gets or sets a value indicating whether the control has captured the mouse.")]
        public bool Capture
        {
            get { return _oControl.Capture; }
            set { _oControl.Capture = value; }
        }

        [Description("Gets the container that contains the Component.")]
        public AmendableControl Container
        {
            // Always returns null whatever the control is, and the setter discards its value.
            get { return null; }
            set { }
        }

        [Description("Gets a value indicating whether the control, or one of its child controls, currently has the input focus.")]
        public bool ContainsFocus
        {
            get { return _oControl.ContainsFocus; }
        }

        [Description("Gets or sets the shortcut menu associated with the control.")]
        public ContextMenu ContextMenu
        {
            get { return _oControl.ContextMenu; }
            set { _oControl.ContextMenu = value; }
        }

        [Description("Gets the collection of controls contained within the control.")]

        // VBA sees this as a Collection.  .NET sees this as a ControlCollection.
        // The column AmendableControlsCollection object will return an AmendableControl to AmendableForm.
        public AmendableControlsCollection Controls
        {
			get
			{
				return _oCollection;
			}
        }

        [Description("Gets or sets the cursor that is displayed when the mouse pointer is over the control.")]
        public Cursor Cursor
        {
            get { return _oControl.Cursor; }
            set { _oControl.Cursor = value; }
        }

        [Description("Gets the rectangle that represents the display area of the control.")]
        public Rectangle DisplayRectangle
        {
            get { return _oControl.DisplayRectangle; }
        }

        [Description("Gets or sets which edge of the parent container a control is docked to.")]
        public DockStyle Dock
        {
            get { return _oControl.Dock; }
            set { _oControl.Dock = value; }
        }

        [Description("Gets or sets a value indicating whether the control can respond to user interaction.")]
        public bool Enabled
        {
            get { return _oControl.Enabled; }
            set { _oControl.Enabled = value; }
        }

        [Description("Gets a value indicating whether the control has input focus.")]
        public bool Focused
        {
            get { return _oControl.Focused; }
        }

        [Description("Gets or sets the font of the text displayed by the control.")]
        public Font Font
        {
            get { return _oControl.Font; }
            set { _oControl.Font = value; }
        }

        [Description("Gets or sets the foreground color of the control.")]
        public Color ForeColor
        {
            get { return _oControl.ForeColor; }
            set { _oControl.ForeColor = value; }
        }

        [Description("Gets a value indicating whether the control contains one or more child controls.")]
        public bool HasChildren
        {
            get { return _oControl.HasChildren; }
        }

        [Description("Gets or sets the height of the control.")]
        public int Height
        {
            get { return _oControl.Height; }
            set { _oControl.Height = value; }
        }

        [Description("Gets or sets the x-coordinate of a control's left edge in pixels.")]
        public int Left
        {
            get { return _oControl.Left; }
            set { _oControl.Left = value; }
        }

        [Description("Gets or sets the coordinates of the upper-left corner of the control relative to the upper-left corner of its container.")]
        public Point Location
        {
            get { return _oControl.Location; }
            set { _oControl.Location = value; }
        }

        [Description("Gets or sets the name of the control.")]
        public string Name
        {
            get { return _oControl.Name; }
            set { _oControl.Name = value; }
        }

        [Description("Gets the distance between the right edge of the control and the left edge of its container.")]
        public int Right
        {
            get { return _oControl.Right; }
        }

        [Description("Gets or sets the height and width of the control.")]
        public Size Size
        {
            get { return _oControl.Size; }
            set { _oControl.Size = value; }
        }

        [Description("Gets or sets the tab order of the control within its container.")]
        public int TabIndex
        {
            get { return _oControl.TabIndex; }
            set { _oControl.TabIndex = value; }
        }

        [Description("Gets or sets a value indicating whether the user can give the focus to this control using the TAB key.")]
        public bool TabStop
        {
            get { return _oControl.TabStop; }
            set { _oControl.TabStop = value; }
        }

        [Description("Gets or sets the object that contains data about the control.")]
        public object Tag
        {
            get { return _oControl.Tag; }
            set { _oControl.Tag = value; }
        }

        [Description("Gets or sets the text associated with this control.")]
        public string Text
        {
            get { return _oControl.Text; }
            set { _oControl.Text = value; }
        }

        [Description("Gets or sets the y-coordinate of the control's top edge in pixels.")]
        public int Top
        {
            get { return _oControl.Top; }
            set { _oControl.Top = value; }
        }

        [Description("Gets or sets a value indicating whether the control is displayed.")]
        public bool Visible
        {
            get { return _oControl.Visible; }
            set { _oControl.Visible = value; }
        }

        [Description("Gets or sets the width of the control.")]
        public int Width
        {
            get { return _oControl.Width; }
            set { _oControl.Width = value; }
        }

        public void BringToFront()
        {
            _oControl.BringToFront();
        }

        public bool Focus()
        {
            return _oControl.Focus();
        }

        public void GetNextControl(bool Direction)
        {
            _oControl.GetNextControl(_oControl, Direction);
        }

        public void Refresh()
        {
            _oControl.Refresh();
        }

        public void ResetText()
        {
            _oControl.ResetText();
        }

        public void Select()
        {
            _oControl.Select();
        }

        /// <summary>
        /// Passes the wrapped control both as the control whose children are searched and as the
        /// starting point, and returns whether a control was activated.
        /// </summary>
        public bool SelectNextControl(bool forward, bool tabStopOnly, bool nested, bool wrap)
        {
            return _oControl.SelectNextControl(_oControl, forward, tabStopOnly, nested, wrap);
        }

        public void SendToBack()
        {
            _oControl.SendToBack();
        }

        /// <summary>
        /// Gives access to the raw control; the collection's Remove and Contains use it to reach
        /// the real child.
        /// </summary>
        public Control UnderlyingControl
        {
            get { return _oControl; }
        }

		/// <summary>
		/// Each event is raised only by the matching private On* handler, with this wrapper as the
		/// sender, so script handlers never receive the raw control as the sender.
		/// </summary>
		public event EventHandler Click;
		public event EventHandler DoubleClick;
		public event EventHandler Enter;
		public event EventHandler GotFocus;
		public event KeyEventHandler KeyDown;
		public event KeyPressEventHandler KeyPress;
		public event KeyEventHandler KeyUp;
		public event EventHandler Leave;
		public event EventHandler LostFocus;
		public event MouseEventHandler MouseDown;
		public event EventHandler MouseEnter;
		public event EventHandler MouseHover;
		public event EventHandler MouseLeave;
		public event MouseEventHandler MouseMove;
		public event MouseEventHandler MouseUp;
		public event MouseEventHandler MouseWheel;
		public event EventHandler Move;
		public event EventHandler Resize;
		public event EventHandler TextChanged;
		public event EventHandler Validated;
		public event EventHandler Validating;

        /// <summary>
        /// Subscribing instance methods to the control's events makes the control hold a reference
        /// to this wrapper. As long as the control is reachable, the wrapper is too, so the
        /// collection's WeakReference entries stay alive for that time. A second wrapper built for
        /// the same control adds a second set of subscriptions, and both wrappers then raise
        /// events.
        /// </summary>
        public AmendableControl(Control ctl)
        {
			_oControl = ctl;
            // Only the child collection is created here; wrappers for nested controls are created
            // later by that collection's indexers and enumerator.
            _oCollection = (_oControl != null) ? new AmendableControlsCollection(_oControl.Controls) : null;


			if (_oControl != null)
			{
				ctl.Click			+= new EventHandler(OnClick);
				ctl.DoubleClick		+= new EventHandler(OnDoubleClick);
				ctl.Enter			+= new EventHandler(OnEnter);
				ctl.GotFocus		+= new EventHandler(OnGotFocus);
				ctl.KeyDown			+= new KeyEventHandler(OnKeyDown);
				ctl.KeyPress		+= new KeyPressEventHandler(OnKeyPress);
				ctl.KeyUp			+= new KeyEventHandler(OnKeyUp);
				ctl.Leave			+= new EventHandler(OnLeave);
				ctl.LostFocus		+= new EventHandler(OnLostFocus);
				ctl.MouseDown		+= new MouseEventHandler(OnMouseDown);
				ctl.MouseEnter		+= new EventHandler(OnMouseEnter);
				ctl.MouseHover		+= new EventHandler(OnMouseHover);
				ctl.MouseLeave		+= new EventHandler(OnMouseLeave);
				ctl.MouseMove		+= new MouseEventHandler(OnMouseMove);
				ctl.MouseUp			+= new MouseEventHandler(OnMouseUp);
				ctl.MouseWheel		+= new MouseEventHandler(OnMouseWheel);
				ctl.Move			+= new EventHandler(OnMove);
				ctl.Resize			+= new EventHandler(OnResize);
				ctl.TextChanged		+= new EventHandler(OnTextChanged);
				ctl.Validated		+= new EventHandler(OnValidated);
				ctl.Validating		+= new CancelEventHandler(OnValidating);
			}
        }

		/// <summary>
		/// Every On* handler follows this pattern: check for subscribers, then raise the wrapper's
		/// event with this as the sender and the control's own args object.
		/// </summary>
		private void OnClick(Object o, EventArgs args)
		{
			if (Click != null)
			{
				Click(this, args);
			}
		}

		private void OnDoubleClick(Object o, EventArgs args)
		{
			if (DoubleClick != null)
			{
				DoubleClick(this, args);
			}
		}

		private void OnEnter(Object o, EventArgs args)
		{
			if (Enter != null)
			{
				Enter(this, args);
			}
		}

		private void OnGotFocus(Object o, EventArgs args)
		{
			if (GotFocus != null)
			{
				GotFocus(this, args);
			} 
		}

		/// <summary>
		/// The same KeyEventArgs instance is passed on, so a script that sets Handled or
		/// SuppressKeyPress changes what the control sees.
		/// </summary>
		private void OnKeyDown(Object o, KeyEventArgs args)
		{
			if (KeyDown != null)
			{
				KeyDown(this, args);
			}
		}

		private void OnKeyPress(Object o, KeyPressEventArgs args)
		{
			if (KeyPress != null)
			{
				KeyPress(this, args);
			}
		}

		private void OnKeyUp(Object o, KeyEventArgs args)
		{
			if (KeyUp != null)
			{
				KeyUp(this, args);
			}
		}

		private void OnLeave(Object o, EventArgs args)
		{
			if (Leave != null)
			{
				Leave(this, args);
			}
		}

		private void OnLostFocus(Object o, EventArgs args)
		{
			if (LostFocus != null)
			{
				LostFocus(this, args);
			} 
		}

		private void OnMouseDown(Object o, MouseEventArgs args)
		{
			if (MouseDown != null)
			{
				MouseDown(this, args);
			}
		}

		private void OnMouseEnter(Object o, EventArgs args)
		{
			if (MouseEnter != null)
			{
				MouseEnter(this, args);
			}
		}

		private void OnMouseHover(Object o, EventArgs args)
		{
			if (MouseHover != null)
			{
				MouseHover(this, args);
			}
		}

		private void OnMouseLeave(Object o, EventArgs args)
		{
			if (MouseLeave != null)
			{
				MouseLeave(this, args);
			} 
		}

		private void OnMouseMove(Object o, MouseEventArgs args)
		{
			if (MouseMove != null)
			{
				MouseMove(this, args);
			}
		}

		private void OnMouseUp(Object o, MouseEventArgs args)
		{
			if (MouseUp != null)
			{
				MouseUp(this, args);
			}
		}

		private void OnMouseWheel(Object o, MouseEventArgs args)
		{
			if (MouseWheel != null)
			{
				MouseWheel(this, args);
			} 
		}

		private void OnMove(Object o, EventArgs args)
		{
			if (Move != null)
			{
				Move(this, args);
			}
		}

		private void OnResize(Object o, EventArgs args)
		{
			if (Resize != null)
			{
				Resize(this, args);
			}
		}

		private void OnTextChanged(Object o, EventArgs args)
		{
			if (TextChanged != null)
			{
				TextChanged(this, args);
			} 
		}

		private void OnValidated(Object o, EventArgs args)
		{
			if (Validated != null)
			{
				Validated(this, args);
			} 
		}

		/// <summary>
		/// The control's CancelEventHandler is mapped onto the wrapper's EventHandler-typed
		/// Validating. The CancelEventArgs instance is passed through, so a script handler must
		/// cast args to set Cancel, and that setting reaches the control.
		/// </summary>
		private void OnValidating(Object o, CancelEventArgs args)
		{
			if (Validating != null)
			{
				Validating(this, args);
			}
		}

        /// <summary>
        /// Drops both references. After this, every forwarded member throws NullReferenceException,
        /// but events raised by the control still reach this wrapper's subscribers.
        /// </summary>
        public void Dispose()
        {
            if (_oCollection != null)
            {
                _oCollection.Clear();
                _oCollection = null;
            }

            if (_oControl != null)
            {
                _oControl = null;
            }
        }
    }

	#endregion
	#region ExtendControlsCollection class

	// The BackControl object will return an AmendableControlsCollection in its Controls property.
	public class AmendableControlsCollection : AmendableCollectionBase
    {
        public AmendableControlsCollection(Control.ControlCollection col):base(col)
        {
        }

		/// <summary>
		/// Hides the object-typed base indexer with a typed, read-only one. The cast always holds
		/// because the base indexer returns only an AmendableControl or null.
		/// </summary>
		public new AmendableControl this[int index]
		{
			get
			{
				return (AmendableControl)base[index];
			}
		}
	}

	#endregion
}
