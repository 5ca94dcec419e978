/*
 * Immutable record of one fixed drive: its letter without a trailing backslash, its file system
 * name, and its total and free size in bytes. It is filled by the drive enumeration and read by
 * the report writer.
 */
using System;

namespace CalbeTro.Platform.Support.DataProvider
{
	class HardDiskStatus
	{
		readonly String driveLetter_;
		readonly String fileSystem_;
		readonly UInt64 size_;
		readonly UInt64 freeSpace_;
		
		public HardDiskStatus(String driveLetter, String fileSystem, UInt64 size, UInt64 freeSpace)
		{
			driveLetter_ = driveLetter;
			fileSystem_ = fileSystem;
			size_ = size;
			freeSpace_ = freeSpace;
		}
		
		public string DriveLetter { get { return driveLetter_; } }
		public string FileSystem { get { return fileSystem_; } }
		public UInt64 Size { get { return size_; } }
		public UInt64 FreeSpace { get { return freeSpace_; } }
	}
}
