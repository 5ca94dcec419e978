/*
 * Extends ListColumn so a grid column can reference a Control and a member name on it. The nested
 * converter limits the designer's drop-down for Control to null or to controls parented by the
 * column's Grid. LinkedDataSource wraps that control in a list for the data-member editor on
 * ControlMember.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Summary description for GridColumn
	/// </summary>
	[ToolboxItem( false )]
	[DesignTimeVisible( false )]
	public class GridColumn : ListColumn, ICloneable
	{
		private const string PROPERTY_CONTROLMEMBER = "ControlMember";

		private Control _oControl;
		private string _strControlMember;

		public GridColumn()
		{
			Init();
		}


		/// <summary>
		/// Puts both fields at their defaults, no control and an empty member name.
		/// </summary>
		private void Init()
		{
			_oControl = null;
			_strControlMember = string.Empty;
		}

		/// <summary>
		/// Gives the Control property a designer value list built from the base reference
		/// converter's candidates.
		/// </summary>
		private class ControlTypeConverter : ReferenceConverter
		{
			public ControlTypeConverter()
				: base( typeof( Control ) )
			{
			}

			public override StandardValuesCollection GetStandardValues( ITypeDescriptorContext context )
			{
				StandardValuesCollection oCore = base.GetStandardValues( context );

				ArrayList oList = new ArrayList();
				// Without a GridColumn instance the list stays empty, so nothing can be picked.
				if( oCore != null && context != null && context.Instance is GridColumn )
				{
					Grid oGrid = ( Grid )( ( GridColumn )context.Instance ).List;
					foreach( Control oControl in oCore )
					{	
						// The null entry is kept so the column can be cleared, along with controls
						// whose Parent is this column's grid.
						if( oControl == null || oControl.Parent == oGrid ) 
							oList.Add( oControl );
					}
				}

				return new StandardValuesCollection( oList );
			}

			public override bool GetStandardValuesExclusive( ITypeDescriptorContext context )
			{
				// Exclusive means only listed values are accepted, not typed text.
				return true;
			}

			public override bool GetStandardValuesSupported( ITypeDescriptorContext context )
			{
				return true;
			}
		}


		[TypeConverter( typeof( ControlTypeConverter ) )]
		[Category( "Appearance" )]
		[DefaultValue( null )]
		public Control Control
		{
			get{return _oControl;}
			set{_oControl = value;}
		}

		[Browsable( false ), DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )] 
		public object LinkedDataSource
		{
			// Each get builds a new one-item list, holding null when no control is set.
			get{return new ArrayList() {_oControl};}
		}

		[Category( "Data" )]
		[Editor( "System.Windows.Forms.Design.LinkedDataMemberFieldEditor, System.Design", typeof( UITypeEditor ) )]
		[TypeConverter( "System.Windows.Forms.Design.DataMemberFieldConverter, System.Design" )]
		[DefaultValue( "" )]
		public string ControlMember
		{
			get {return _strControlMember;}
			// Notifies on every assignment, even if the value is unchanged.
			set {_strControlMember = value; OnPropertyChanged( PROPERTY_CONTROLMEMBER );}
		}

		object ICloneable.Clone()
		{
			// The clone copies display settings only, so Control and ControlMember stay at their
			// defaults.
			return new GridColumn()
			{
				Caption = this.Caption,
				Width = this.Width,
				Alignment = this.Alignment,
				ImageAlignment = this.ImageAlignment,
				Sort = this.Sort,
				ImageIndex = this.ImageIndex
			};
		}
	}
}
