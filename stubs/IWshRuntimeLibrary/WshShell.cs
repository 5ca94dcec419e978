// Stand-in for the Windows Script Host object model (IWshRuntimeLibrary, the WshShell COM object of
// wshom.ocx), of which ExportDocuments uses CreateShortcut to find the file a shell link (.lnk)
// points at. It reads the link file itself (the Shell Link binary format): the local base path and
// common path suffix of its link information, else its relative path taken from the link's folder.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace IWshRuntimeLibrary
{
    /// <summary>
    /// The shortcut interface as the script host types it.
    /// </summary>
    [Guid("F935DC23-1CF0-11D0-ADB9-00C04FD58A0B")]
    public interface IWshShortcut
    {
        string FullName { get; }

        string TargetPath { get; set; }
    }

    public class WshShell
    {
        /// <summary>
        /// The shortcut stored at <paramref name="pathLink"/>; its target is read from the file.
        /// </summary>
        public object CreateShortcut(string pathLink)
        {
            return new WshShortcut(pathLink);
        }
    }

    internal class WshShortcut : IWshShortcut
    {
        private const int HasLinkTargetIdList = 0x1;
        private const int HasLinkInfo = 0x2;
        private const int HasName = 0x4;
        private const int HasRelativePath = 0x8;
        private const int IsUnicode = 0x80;

        internal WshShortcut(string fullName)
        {
            FullName = Path.GetFullPath(fullName);
            if (File.Exists(FullName))
            {
                TargetPath = ReadTarget(File.ReadAllBytes(FullName), Path.GetDirectoryName(FullName));
            }
        }

        public string FullName { get; }

        public string TargetPath { get; set; }

        private static string ReadTarget(byte[] link, string folder)
        {
            if (link.Length < 0x4C || BitConverter.ToInt32(link, 0) != 0x4C)
            {
                throw new InvalidDataException("Not a shell link.");
            }

            var flags = BitConverter.ToInt32(link, 0x14);
            var offset = 0x4C;
            if ((flags & HasLinkTargetIdList) != 0)
            {
                offset += 2 + BitConverter.ToUInt16(link, offset);
            }

            if ((flags & HasLinkInfo) != 0)
            {
                var linkInfo = offset;
                var linkInfoFlags = BitConverter.ToInt32(link, linkInfo + 8);
                var localBasePath = BitConverter.ToInt32(link, linkInfo + 16);
                var commonPathSuffix = BitConverter.ToInt32(link, linkInfo + 24);
                offset += BitConverter.ToInt32(link, linkInfo);
                if ((linkInfoFlags & 0x1) != 0)
                {
                    return ReadAnsi(link, linkInfo + localBasePath) + ReadAnsi(link, linkInfo + commonPathSuffix);
                }
            }

            var unicode = (flags & IsUnicode) != 0;
            if ((flags & HasName) != 0)
            {
                offset = SkipString(link, offset, unicode);
            }

            if ((flags & HasRelativePath) != 0)
            {
                var length = BitConverter.ToUInt16(link, offset);
                var relative = unicode ? Encoding.Unicode.GetString(link, offset + 2, length * 2) : Encoding.Default.GetString(link, offset + 2, length);
                return Path.GetFullPath(Path.Combine(folder, relative));
            }

            return string.Empty;
        }

        private static int SkipString(byte[] link, int offset, bool unicode)
        {
            return offset + 2 + BitConverter.ToUInt16(link, offset) * (unicode ? 2 : 1);
        }

        private static string ReadAnsi(byte[] link, int offset)
        {
            var end = offset;
            while (end < link.Length && link[end] != 0)
            {
                end++;
            }

            return Encoding.Default.GetString(link, offset, end - offset);
        }
    }
}
