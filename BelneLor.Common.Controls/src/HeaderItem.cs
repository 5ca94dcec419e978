using System.ComponentModel;
using System.Windows.Forms;
using BelneLor.Common.Collections;

namespace BelneLor.Common.Controls
{
	/// <summary>
	/// Direction in which a header item's column is sorted.
	/// </summary>
	public enum SortType
	{
		None,
		Ascending,
		Descending
	}

	/// <summary>
	/// One item of a Header: its caption, width, visibility and sort mark. Each change raises
	/// PropertyChanged, which the owning HeaderItemCollection passes on as ItemChanged.
	/// </summary>
	[ToolboxItem(false)]
	[DesignTimeVisible(false)]
	public class HeaderItem : BindingNamedObject
	{
		public const string PROPERTY_CAPTION = "Caption";
		public const string PROPERTY_ORDER = "Order";
		public const string PROPERTY_ALIGNMENT = "Alignment";
		public const string PROPERTY_IMAGEALIGNMENT = "ImageAlignment";
		public const string PROPERTY_WIDTH = "Width";
		public const string PROPERTY_VISIBLE = "Visible";
		public const string PROPERTY_SORT = "Sort";
		public const string PROPERTY_IMAGEINDEX = "ImageIndex";

		private const int DEFAULT_WIDTH = 60;

		private string _strCaption;
		private int _iWidth;
		private int _iInitialWidth;
		private bool _bWidthSet;
		private int _iOrder;
		private CaptionAlignment _eAlignment;
		private ImageAlignment _eImageAlignment;
		private HeaderItemCollection _oCollection;
		private bool _bVisible;
		private SortType _eSort;
		private int _iImageIndex;

		public HeaderItem()
		{
			_strCaption = string.Empty;
			_iWidth = DEFAULT_WIDTH;
			_iInitialWidth = DEFAULT_WIDTH;
			_iOrder = -1;
			_eAlignment = CaptionAlignment.Left;
			_eImageAlignment = ImageAlignment.Left;
			_bVisible = true;
			_eSort = SortType.None;
			_iImageIndex = -1;
		}

		/// <summary>
		/// The collection the item belongs to; set when it is added.
		/// </summary>
		internal HeaderItemCollection Collection
		{
			get { return _oCollection; }
			set { _oCollection = value; }
		}

		/// <summary>
		/// Position in the owning collection; -1 when the item belongs to none.
		/// </summary>
		[Browsable(false)]
		public int Index
		{
			get { return _oCollection == null ? -1 : _oCollection.IndexOf(this); }
		}

		/// <summary>
		/// Display position; unless set it is the item's Index.
		/// </summary>
		[Browsable(false)]
		public int Order
		{
			get { return _iOrder == -1 ? Index : _iOrder; }
			set
			{
				if (_iOrder != value)
				{
					_iOrder = value;
					OnPropertyChanged(PROPERTY_ORDER);
				}
			}
		}

		[DefaultValue("")]
		[Localizable(true)]
		public virtual string Caption
		{
			get { return _strCaption; }
			set
			{
				if (_strCaption != value)
				{
					_strCaption = value;
					OnPropertyChanged(PROPERTY_CAPTION);
				}
			}
		}

		/// <summary>
		/// The width first given to the item; auto-sizing adds the spare room to it.
		/// </summary>
		[Browsable(false)]
		public int InitialWidth
		{
			get { return _iInitialWidth; }
			set { _iInitialWidth = value; }
		}

		[DefaultValue(CaptionAlignment.Left)]
		public CaptionAlignment Alignment
		{
			get { return _eAlignment; }
			set
			{
				if (_eAlignment != value)
				{
					_eAlignment = value;
					OnPropertyChanged(PROPERTY_ALIGNMENT);
				}
			}
		}

		[DefaultValue(ImageAlignment.Left)]
		public ImageAlignment ImageAlignment
		{
			get { return _eImageAlignment; }
			set
			{
				if (_eImageAlignment != value)
				{
					_eImageAlignment = value;
					OnPropertyChanged(PROPERTY_IMAGEALIGNMENT);
				}
			}
		}

		[DefaultValue(DEFAULT_WIDTH)]
		public virtual int Width
		{
			get { return _iWidth; }
			set
			{
				if (!_bWidthSet)
				{
					_bWidthSet = true;
					_iInitialWidth = value;
				}
				if (_iWidth != value)
				{
					_iWidth = value;
					OnPropertyChanged(PROPERTY_WIDTH);
				}
			}
		}

		[DefaultValue(true)]
		public virtual bool Visible
		{
			get { return _bVisible; }
			set
			{
				if (_bVisible != value)
				{
					_bVisible = value;
					OnPropertyChanged(PROPERTY_VISIBLE);
				}
			}
		}

		[DefaultValue(SortType.None)]
		public virtual SortType Sort
		{
			get { return _eSort; }
			set
			{
				if (_eSort != value)
				{
					_eSort = value;
					OnPropertyChanged(PROPERTY_SORT);
				}
			}
		}

		[DefaultValue(-1)]
		public virtual int ImageIndex
		{
			get { return _iImageIndex; }
			set
			{
				if (_iImageIndex != value)
				{
					_iImageIndex = value;
					OnPropertyChanged(PROPERTY_IMAGEINDEX);
				}
			}
		}

		public override string ToString()
		{
			return _strCaption;
		}
	}
}
