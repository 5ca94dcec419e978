namespace SDK.Launcher
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack = 1 leaves no padding between fields, and the default ANSI marshalling makes each char
    /// one byte. These layouts therefore follow the file byte for byte.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 3)]
    internal struct VERSIONHEADER
    {
        public char cVersionWarningField;   // Field to indicate first 3-bytes are version numbers (should contain '$')
        public short sHeaderVersionNumber;  // Header's record version number
        public short sRecordVersionNumber;  // Record's record version number
    }

    /// <summary>
    /// 11 password bytes + 260 path bytes = 271.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 271)]
    internal struct COMPANYHEADER_V3
    {
        /// <summary>
        /// Fixed-width text fields; on reading, the string stops at the first null character.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_PASSWORD)]
        public string szPassword;          // Password for the USER.USR file

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts._MAX_PATH)]
        public string szDemoCompanyPath;   // Where the Demo Company data is placed
    }

    /// <summary>
    /// 1 + 7 + 31 + 260 = 299 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 299)]
    internal struct COMPANYRECORD_V1
    {
        public char cEmpty;                 // 'Y' if the Company is deleted

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYID)]
        public string szCompanyID;          // 7-character ID for the Company.... must be unique

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_NAME)]
        public string szName;               // Name of the Company (displayed in LOGIN.EXE list)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts._MAX_PATH)]
        public string szPath;               // The data subdirectory for the Company
    }

    /// <summary>
    /// The V1 layout plus a 4 + 11 = 15-byte tax reference gives 314 bytes.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 314)]
    internal struct COMPANYRECORD_V2
    {
        public char cEmpty;                 // 'Y' if the Company is deleted

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYID)]
        public string szCompanyID;          // 7-character ID for the Company.... must be unique

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_NAME)]
        public string szName;               // Name of the Company (displayed in LOGIN.EXE list)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts._MAX_PATH)]
        public string szPath;               // The data subdirectory for the Company

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYTAXDIST + Consts.SIZEOF_COMPANYTAXREF)]
        public string szTaxDistRef;         // Tax District Reference for the company
    }

    /// <summary>
    /// 1 + 7 + 91 + 260 + 15 = 374 bytes; the name field is wider than in V1 and V2.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 374)]
    internal struct COMPANYRECORD_V3
    {
        public char cEmpty;                 // 'Y' if the Company is deleted

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYID)]
        public string szCompanyID;          // 7-character ID for the Company.... must be unique

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYNAME)]
        public string szName;               // Name of the Company (displayed in LOGIN.EXE list)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts._MAX_PATH)]
        public string szPath;               // The data subdirectory for the Company

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.SIZEOF_COMPANYTAXDIST + Consts.SIZEOF_COMPANYTAXREF)]
        public string szTaxDistRef;         // Tax District Reference for the company
    }

    /// <summary>
    /// These widths feed the SizeConst values above. Changing one changes a record size, and the
    /// Size attributes and the file's records must still agree.
    /// </summary>
    internal class Consts
    {
        public const int SIZEOF_COMPANYID = 7;
        public const int SIZEOF_NAME = 31;
        public const int _MAX_PATH = 260;
        public const int SIZEOF_COMPANYNAME = 91;
        public const int SIZEOF_COMPANYTAXDIST = 4;
        public const int SIZEOF_COMPANYTAXREF = 11;
        public const int SIZEOF_PASSWORD = 11;
        public const int MAX_SERIAL_LENGTH = 8;

        // 64-bit feature set flag for V18
        public const int V18_FEATURESET = 0x200;

        public const int Pack = 1;
    }
}
