using System.Collections.Generic;
using System.Drawing;
using Sage.Reporting.Model;

namespace Sage.Reporting.Engine.Model
{
	public class TextAttributes : ITextAttributes
	{
		private readonly List<ITextFormatting> _attributes = new List<ITextFormatting>();

		public string Text { get; set; }

		public IList<ITextFormatting> Attributes
		{
			get { return _attributes; }
		}
	}

	public class TextFormatting : ITextFormatting
	{
		private ITextStyle _textStyle = new TextStyle();

		public int Start { get; set; }

		public int Length { get; set; }

		public ITextStyle TextStyle
		{
			get { return _textStyle; }
			set { _textStyle = value; }
		}
	}

	public class TextStyle : ITextStyle
	{
		/// <summary>
		/// The size text is drawn at when neither its own style nor the one beneath gives one.
		/// </summary>
		public const float DefaultSize = 10F;

		private float? _size;
		private Font _font;

		public float? Size
		{
			get { return _size; }
			set
			{
				_size = value;
				_font = null;
			}
		}

		/// <summary>
		/// The font the text is drawn with.
		/// </summary>
		public Font Font
		{
			get
			{
				if (_font == null)
				{
					_font = new Font(FontFamily.GenericSansSerif, _size ?? DefaultSize);
				}

				return _font;
			}
		}

		/// <summary>
		/// The style of text given <paramref name="over"/> (or none) where it is laid over
		/// <paramref name="under"/>: what the upper style leaves unset comes from the one beneath.
		/// </summary>
		public static TextStyle Combine(ITextStyle under, ITextStyle over)
		{
			return new TextStyle { Size = over != null && over.Size.HasValue ? over.Size : under.Size };
		}
	}
}
