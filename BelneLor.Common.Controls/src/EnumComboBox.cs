/*
 * Shows the named constants of one enum type in a drop-down list. Setting Source outside design
 * mode calls Fill. Fill passes that same string to Common.Utilities.Assembly.LoadFrom and uses it
 * again as the type name to look up, then rebuilds an EnumItems list and binds it as DataSource.
 * Each constant raises BeforeEnumItemAdd, where a handler can cancel it. Kept constants become
 * EnumItem entries holding the name, an int value, the DescriptionAttribute text and the boxed
 * enum value. As an IContainedControl, the combo box turns enum values into description text and
 * exposes SelectedValue as its value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Reflection;

using BelneLor.Common.Helper;
using BelneLor.Common.Collections;
using BelneLor.Common.Utilities;
using BelneLor.Common.Events;

namespace BelneLor.Common.Controls
{
	public class EnumComboBox : ComboBox, IContainedControl
	{
		private System.ComponentModel.Container components;

		public EnumComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// DropDownList stops free typing, so a choice is always one of the bound items; Sorted
			// false keeps the order in which Fill adds them.
			this.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Sorted = false;
			
			// Starting at an empty string matches the DefaultValue("") declared on Source.
			_strSource = string.Empty;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
	    #region Public Properties
		private DisplayMemberType _eDisplayMember;
		public DisplayMemberType DisplayMember
		{
			get {return _eDisplayMember;}
			set
			{
				_eDisplayMember = value;
				// The enum member's name, such as Description, is handed to the base ComboBox as
				// the property of each bound EnumItem to display.
				base.DisplayMember = value.ToString();
			}
		}
        
        private string _strSource;
		[
		DefaultValue("")
		, Category("Data")
		]
		public string Source
		{
			get {return _strSource;}
			set
			{
				_strSource = value;
				// At design time nothing is loaded; at run time every assignment rebuilds the
				// list, even for the same string.
				if(!DesignMode) Fill();
			}
		}
	    
		private EnumItems _oItems;
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
		, Browsable(false)
		]
		public EnumItems Enums
		{
			get {return _oItems;}
		}
	    #endregion
	    #region Events
		#region EnumItems
		public delegate void EnumItemAddEventHandler(object sender, EnumItemsAddEventArgs args);
		public event EnumItemAddEventHandler BeforeEnumItemAdd;
		#endregion
	    #endregion
		#region EnumItemsAddEventArgs Class
		/// <summary>
		/// Setting Cancel, inherited from CancelEventArgsEx, leaves that constant out of the list.
		/// </summary>
		public class EnumItemsAddEventArgs : CancelEventArgsEx
		{
			private int _iValue;
			public int EnumValue {get {return _iValue;}}
			public EnumItemsAddEventArgs(int iValue)
			{
				_iValue = iValue;
			}
		}
		#endregion
		#region EnumItems Class
		/// <summary>
		/// Fill raises BeforeEnumItemAdd through the EnumComboBox property, so that property must
		/// be set before filling, as EnumComboBox.Fill does.
		/// </summary>
		public class EnumItems : BindingArrayList
		{
			private EnumComboBox _oEnumComboBox;
			public EnumComboBox EnumComboBox 
			{
				get {return _oEnumComboBox;}
				set {_oEnumComboBox = value;}
			}
			public void Insert(int index, EnumItem item)
			{
				base.Insert(index,item);
			}
			public int Add(EnumItem item)
			{
				return base.Add(item);
			}
			public new EnumItem this[int index]
			{
				get {return (EnumItem)base[index];}
			}
			public bool Fill(string source)
			{
				// Clear runs before any loading, so an empty or unresolvable source leaves an
				// empty list; EndUpdate in finally still runs if loading or a handler throws.
				base.BeginUpdate();
				Clear();
				try
				{
					if(!StringHelper.IsEmpty(source))
					{
						System.Reflection.Assembly oAssembly = Common.Utilities.Assembly.LoadFrom(source);
						if (oAssembly != null)
						{
							Type oType = oAssembly.GetType(source, false);
							// Type.GetType is the fallback and searches the calling assembly and
							// mscorlib for the same name.
							if (oType == null) oType = Type.GetType(source);
							if (oType != null)
							{
								string[] aNames = Enum.GetNames(oType);
								Array aValues = Enum.GetValues(oType);
								int i, c;
								bool isStringEnum = Enum.GetUnderlyingType(oType).Equals(typeof(System.String));
								for(i=0,c=aNames.Length;i<c;i++)
								{
									int iValue;
									string strDescription = string.Empty;

									FieldInfo oInfo = oType.GetField(aNames[i]);
									Type aAttribute = typeof(System.ComponentModel.DescriptionAttribute);
									object[] attributes = oInfo.GetCustomAttributes(aAttribute, false);
									// Only the first attribute counts, and the exact type-name
									// check skips subclasses of DescriptionAttribute; a constant
									// without one gets an empty description, not its name.
									if (attributes.Length != 0
									&& attributes[0].GetType().ToString() == "System.ComponentModel.DescriptionAttribute")
									{
										strDescription = ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
									}

									if(isStringEnum)
									{
										iValue = 0;
									}
									else
									{
										// A uint, long or ulong value beyond Int32 range makes
										// Convert.ToInt32 throw OverflowException, which ends the
										// fill partway.
										iValue = Convert.ToInt32(aValues.GetValue(i));
									}
									// A fresh args object per constant keeps one constant's Cancel
									// from carrying over to the next.
									EnumComboBox.EnumItemsAddEventArgs oArgs = new EnumItemsAddEventArgs(iValue);
									if (EnumComboBox.BeforeEnumItemAdd != null) EnumComboBox.BeforeEnumItemAdd(EnumComboBox, oArgs);
									if (!oArgs.Cancel)
									{
										// For a constant A = 1 described as "First", the entry is
										// Name "A", Value 1, Description "First", UnderlyingValue
										// the boxed enum A.
										Add(new EnumItem(aNames[i], iValue, strDescription, aValues.GetValue(i)));
									}
								}
							}
						}
					}
				}
				finally
				{
					base.EndUpdate();
				}
				// True only when at least one constant was left uncancelled.
				return Count > 0;
			}
		}
		#endregion
		#region EnumItem Class
		public class EnumItem
		{
			private string _strName;
			private int _iValue;
			private string _strDescription;
			private string _strBoth;
			private object _oUnderlyingValue;

			public EnumItem(string name)
				: this(name, 0, name)
			{
			}
			public EnumItem(string name, int value)
				: this(name, value, name)
			{
			}
			/// <summary>
			/// The shorter constructors fall back to the name as description and the boxed int as
			/// underlying value.
			/// </summary>
			public EnumItem(string name, int value, string description)
				: this (name, value, description, (object) value)
			{
			}
			public EnumItem(string name, int value, string description, object underlyingValue)
			{
				Name = name;
				Value = value;
				Description = description;
				// Both is computed once, for example "A - 1", and does not follow later changes to
				// Name or Value.
				Both = name + " - " + value.ToString();
				UnderlyingValue = underlyingValue;
			}
			public string Name
			{
				get {return _strName;}
				set {_strName = value;}
			}
			public int Value
			{
				get {return _iValue;}
				set {_iValue = value;}
			}
			public string Description
			{
				get {return _strDescription;}
				set {_strDescription = value;}
			}
			public object UnderlyingValue
			{
				get {return _oUnderlyingValue;}
				set {_oUnderlyingValue = value;}
			}
			public string Both
			{
				get {return _strBoth;}
				set {_strBoth = value;}
			}
			public override string ToString()
			{
				return Name;
			}
		}
		#endregion

		#region IContainedControl Members
		void IContainedControl.Paint(Graphics g, Rectangle bounds, ListSubItem subItem, ListPaintSubItem paintSubItem)
		{

		}

		/// <summary>
		/// Returns null unless a string is wanted. Returns "(unknown)" when the assembly or type is
		/// not found, the value names no constant, or the constant has no description. Unlike Fill,
		/// there is no Type.GetType fallback.
		/// </summary>
		object IContainedControl.Format(object value, Type desiredType)
		{
			string displayValue = "(unknown)";
            if (desiredType != typeof(System.String)) return null;

			string strValue = string.Empty;
			System.Reflection.Assembly oAssembly = Common.Utilities.Assembly.LoadFrom(Source);
			if (oAssembly != null)
			{
				Type oType = oAssembly.GetType(Source, false);
				if (oType != null)
				{
					// Enum.GetName throws ArgumentException when value is neither the enum type
					// nor its underlying type.
					strValue = Enum.GetName(oType, value);
					FieldInfo oInfo = strValue == null ? null : oType.GetField(strValue);

					Type aAttribute = typeof(System.ComponentModel.DescriptionAttribute);
					object[] attributes = oInfo == null ? new object[0] : oInfo.GetCustomAttributes(aAttribute, false);
					if (attributes.Length != 0
						&& attributes[0].GetType().ToString() == "System.ComponentModel.DescriptionAttribute")
					{
						displayValue = ((System.ComponentModel.DescriptionAttribute)attributes[0]).Description;
					}
				}
			}
			return displayValue;
		}

		void IContainedControl.SelectAll()
		{
		}

		ContainedControlCapabilities IContainedControl.Capabilities
		{
			get {return ContainedControlCapabilities.Default;}
		}

		Control IContainedControl.InputControl
		{
			get {return this;}
		}

		/// <summary>
		/// The combo box always reports itself as not empty and as modified.
		/// </summary>
		bool IContainedControl.IsEmpty
		{
			get {return false;}
		}

		bool IContainedControl.IsModified
		{
			get {return true;}
		}

		object IContainedControl.Value
		{
			get {return this.SelectedValue;}
			set {this.SelectedValue = value;}
		}

		bool IContainedControl.IsInputKey(Keys keyData)
		{
			bool Result = false;
			// Up and Down are claimed only while the list is open, so they move through the list.
			if (keyData == Keys.Up || keyData == Keys.Down)
			{
				if (this.DroppedDown) Result = true;
			}
			return Result;
		}
		#endregion
	    #region Methods
		public void Fill()
		{
			if(_oItems == null)
			{
				// The list is created once and reused, and it gets its back-reference before its
				// first Fill.
				_oItems = new EnumItems();
				_oItems.EnumComboBox = this;
			}
			_oItems.Fill(_strSource);
			this.DataSource = _oItems;
		}
		//This is for filtering arbitrary items
		public void HideEnumItem(object item)
		{
			foreach(EnumItem oItem in Enums)
			{
				// The match uses UnderlyingValue, so pass the enum value itself: an int 1 does not
				// equal the boxed enum A. Returning right after the first removal avoids
				// continuing a foreach over a list that has changed.
				if(oItem.UnderlyingValue.Equals(item))
				{
					Enums.Remove(oItem);
					return;
				}
			}
		}
	    #endregion
    }
}
