/*
 * Exports a List's visible rows and visible column captions to an Excel integration, either for
 * all items or only for the selected ones. Both send methods build rows from the texts of visible
 * sub-items and collect the visible columns' captions as headers. They pass both arrays to
 * SendData on the lazily created integration.
 */
using System.Collections;
using System.Dynamic;
using BelneLor.Common.Helper;
using BelneLor.Common.Integration.Interfaces;
using BelneLor.Common.Integration;

namespace BelneLor.Common.Controls
{
	public class ListExcelController
	{
		private IIntegrationInterface _oExcel;
		private List _oList;

		public ListExcelController( List oList )
		{
			_oList = oList;
		}

		public List List
		{
			get { return _oList; }
		}

		public IIntegrationInterface Excel
		{
			get 
			{
				// Created on first use and reused for later sends.
				if ( _oExcel == null ) 
				{
					_oExcel = new ExcelIntegration();
				}

				return _oExcel; 
			}
		}

		public void SendAll()
		{
			ArrayList oRows = new ArrayList();

			foreach ( ListItem item in List.Items )
			{
				if ( item.Visible )
				{
					// Sized for all sub-items, with visible ones packed to the front: with four
					// sub-items and the second hidden, the row is texts 1, 3, 4, then null.
					object[] oRow = new object[item.SubItems.Count];
					int nCount = 0;

					for ( int i = 0; i < item.SubItems.Count; i++ )
					{
						ListSubItem subItem = item.SubItems[i];

						if ( subItem.Visible )
						{
							oRow[nCount++] = subItem.Text;
						}
					}

					oRows.Add( oRow );
				}
			}

			ArrayList oColumns = new ArrayList();

			foreach ( ListColumn column in List.Columns )
			{
				if ( column.Visible )
				{
					oColumns.Add( column.Caption );
				}
			}

			// The typed ToArray calls produce the object[][] and string[] arrays that these casts
			// require.
			Excel.SendData( (object[][])oRows.ToArray( typeof( object[] ) ), (string[])oColumns.ToArray( typeof( string ) ) );
		}

		public void SendSelected()
		{
			ArrayList oRows = new ArrayList();

			// Same as SendAll but over SelectedItems, and hidden items are skipped even when
			// selected.
			foreach ( ListItem item in List.SelectedItems )
			{
				if ( item.Visible )
				{
					object[] oRow = new object[item.SubItems.Count];
					int nCount = 0;

					for ( int i = 0; i < item.SubItems.Count; i++ )
					{
						ListSubItem subItem = item.SubItems[i];

						if ( subItem.Visible )
						{
							oRow[nCount++] = subItem.Text;
						}
					}

					oRows.Add( oRow );
				}
			}

			ArrayList oColumns = new ArrayList();

			foreach ( ListColumn column in List.Columns )
			{
				if ( column.Visible )
				{
					oColumns.Add( column.Caption );
				}
			}

			Excel.SendData( (object[][])oRows.ToArray( typeof( object[] ) ), (string[])oColumns.ToArray( typeof( string ) ) );
		}
	}
}
