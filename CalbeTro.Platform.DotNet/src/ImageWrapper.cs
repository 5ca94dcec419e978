using System;
using System.Runtime.InteropServices;
using System.Drawing;
using CalbeTro.Platform.DotNet;
using CalbeTroPlatformUIInterfaces;
using CalbeTroCommon;

namespace CalbeTro.Platform.DotNet 
{
	/// <remarks>
	/// Managed declaration of the OLE IPicture interface.
	/// </remarks>
	[GuidAttribute("7BF80980-BF32-101A-8BBB-00AA00300CAB"),
	 ComVisible(true),
	 InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPicture 
	{
		/// <summary>
		/// The first read creates a GDI bitmap handle from the wrapped Bitmap; later reads return the same handle.
		/// </summary>
		IntPtr Handle { get; }
		void get_hPal( ref IntPtr hPal );
		short Type { get; }
		int Width { get; }
		int Height { get; }
		void Render( IntPtr hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, ref Rectangle bounds );
		void set_hPal( IntPtr phPal );
		IntPtr CurDC { get; }
		void SelectPicture(IntPtr hDC, out IntPtr hDCOut, out IntPtr hBmpOut);
		int KeepOriginalFormat { get; set; }
		void PictureChanged();
		int SaveAsFile(CalbeTroPlatformUIInterfaces.IStream hStream, int saveMemCopy);
		int Attributes { get; }
	}

	/// <remarks>
	/// Implements a basic IPicture in terms of a Bitmap object 
	/// </remarks>
	public class ImageWrapper : IPicture 
	{
	    //* * * * * * * * * * * * * * * * * * * * *
	    //  A few private members
	    //* * * * * * * * * * * * * * * * * * * * *
        private     string                       _strMessage;
		private     System.Drawing.Bitmap        _oBitmap;
		private     IntPtr                       _hBitmap = IntPtr.Zero;
		//* * * * * * * * * * * * * * * * * * * * *

		public ImageWrapper(Bitmap bitmap) 
		{
            // A null bitmap is logged but stored, so later member calls fail on it.
            if(bitmap == null)
	        {
		       // Provide run-time feedback when an error/failure/invalid state is detected
		       _strMessage = "bitmap NULL in ImageWrapper(Bitmap bitmap)";
		       DALRONOLogger.Log(CalbeTroCommon.LogLevel.LogLevel_ERROR, _strMessage);
	        }
			_oBitmap = bitmap;
		}

        #region Public IPicture Members
		public IntPtr Handle
		{
			get {
				if (_hBitmap == IntPtr.Zero)
					_hBitmap = _oBitmap.GetHbitmap();
				return _hBitmap;
				}
		}

		public void get_hPal(ref IntPtr hPal) 
		{
			// No palette is supplied.
			hPal = IntPtr.Zero;
		}

		public short Type 
		{
			get {
				// 1 is used to indicate a bitmap
				return 1;
				}
		}

		public int Height 
		{
			get {
				return _oBitmap.Height;
				}
		}

        public int Width
        {
            get
            {
                return _oBitmap.Width;
            }
        }

		public void Render( IntPtr hDC, int x, int y, int cx, int cy, int xSrc, int ySrc, int cxSrc, int cySrc, ref Rectangle bounds) 
		{
			// Copies one pixel at a time with scaling, so cost grows with cx times cy.
			for (int i = x; i < x + cx; ++i) 
			{
				for (int j = y; j < y + cy; ++j) 
				{
					// Maps destination to source, e.g. with cx 100 and cxSrc 50, destination
					// offset 10 reads source column xSrc + 5; cx or cy of 0 skips the loops.
					int xfinal = xSrc + ((i - x) * cxSrc) / cx;
					int yfinal = ySrc + ((j - y) * cySrc) / cy;
					// The pixel color is converted to a GDI color value.
					int winColor = ColorTranslator.ToWin32(_oBitmap.GetPixel(xfinal, yfinal));
					Interop.SetPixel(hDC, i, j, winColor);
				}
			}
		}

	    //* * * * * * * * * * * * * * * * * * * * *
	    //  Exception for an unimplemented interface - DO NOT REMOVE
	    public void set_hPal(IntPtr hPal)
	    //* * * * * * * * * * * * * * * * * * * * *
		{
			// These members throw, so callers must not rely on them.
			throw new NotImplementedException();
		}

		public IntPtr CurDC {
			get {
				// No device context is ever selected into this picture.
				return IntPtr.Zero;
				}
		}

	    //* * * * * * * * * * * * * * * * * * * * *
	    //  Exception for an unimplemented interface - DO NOT REMOVE
		public void SelectPicture(IntPtr hDC, out IntPtr hDCOut, out IntPtr hBmpOut)
		//* * * * * * * * * * * * * * * * * * * * *
		{
			throw new NotImplementedException();
		}

		public int KeepOriginalFormat 
		{
			get {
				// the documentaton tells us to always return true
				return 1;
				}
			set {
				}
		}

	    //* * * * * * * * * * * * * * * * * * * * *
	    //  Exception for an unimplemented interface - DO NOT REMOVE
	    public void PictureChanged()
	    //* * * * * * * * * * * * * * * * * * * * *
	    {
			throw new NotImplementedException();
		}

	    //* * * * * * * * * * * * * * * * * * * * *
	    //  Exception for an unimplemented interface - DO NOT REMOVE
	    public int SaveAsFile(CalbeTroPlatformUIInterfaces.IStream hStream, int saveMemCopy)
	    //* * * * * * * * * * * * * * * * * * * * *
		{
			throw new NotImplementedException();
		}

		public int Attributes 
		{
			get {
				// see msdev docs for meanings
				return 0;
				}

		}

        #endregion
	}
}
