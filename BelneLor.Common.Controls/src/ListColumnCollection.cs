namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Represents a collection of ListColumn.
	/// </summary>
	[System.ComponentModel.DefaultProperty("Item")]
	public class ListColumnCollection : HeaderItemCollection
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public ListColumnCollection()
		{
		}

		#endregion 

		#region Methods

		/// <summary>
		/// Adds an array of HeaderItem objects to the collection.
		/// </summary>
		public void AddRange(ListColumn[] columns)
		{
			BeginUpdate();

            // Clear makes this a replace rather than an append: existing columns are dropped
            // first. A null array throws at the foreach after the clear.
            Clear();
			foreach(ListColumn column in columns)
			{
				Add(column);
			}

			EndUpdate();
		}

		/// <summary>
		/// Adds an IHeaderItem object to the collection.
		/// </summary>
		public new int Add(ListColumn column)
		{
			return base.Add(column);
		}

		#region Item

		/// <summary>
		/// Gets
		/// </summary>
		public new ListColumn this[int index]
		{
			get
			{
				return (ListColumn) base[index];
			}			
		}

		#endregion

		#endregion

	}
}
