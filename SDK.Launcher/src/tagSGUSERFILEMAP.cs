namespace SDK.Launcher
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Six 2-byte fields, two 8-byte serial strings and an 8-byte flag word make 12 + 16 + 8 = 36
    /// bytes. With Pack = 1, lFeatureSet starts at offset 28.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Sequential, Pack = Consts.Pack, Size = 36)]
    internal struct tagSGUSERFILEMAP
    {
        public UInt16 uiSeed;                                           // Random seed
        public Int16 iNoOfUsers;                                        // No of users defined to be in site
        public Int16 iNoOfCompanies;                                    // No of companies defined to be in site
        public Int16 iNoOfEmployees;                                    // No of employees defined to be in site
        public Int16 iType;                                             // Development, Quick Start, Test, Full As Customer (V7 Patch!!!), DTST
        public UInt16 iProgram;                                         // Program Id (either NT Windows 9x) (ORed with next flag)

        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.MAX_SERIAL_LENGTH)]
        public String szSerialNo;                                       // 8 character Serial number
        
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = Consts.MAX_SERIAL_LENGTH)]
        public String szKey;                                            // 8 character Key (needed for communication to Server Processes)
        
        public UInt64 lFeatureSet;                                      // 64-bit OR'ed V7 flags (Details of V6 or less flags now @V6FEATURESET)
    }
}
