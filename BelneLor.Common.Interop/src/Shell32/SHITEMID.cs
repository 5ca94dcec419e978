namespace BelneLor.Common.Interop.Shell32
{
	/// <summary>
	/// cb counts its own two bytes as well as the abID bytes.
	/// </summary>
	public struct SHITEMID
	{
		/// <summary>
		/// USHORT
		/// </summary>
		public ushort cb;
		/// <summary>
		/// BYTE
		/// </summary>
		public byte[] abID;
	}
}
