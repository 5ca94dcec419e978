/*
 * Declares enums exposed to COM, each with a fixed GUID so COM clients see the same type identity
 * from build to build. None of them sets explicit values, so members number from 0 in declared
 * order, and moving or inserting one changes the integers that the later members carry.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

[ComVisible(true), Guid("B0890209-E289-42A1-A75A-4B57DFD44248")]
public enum DeclarationType
{
    eAreDue,
    eAreNotDue
}

[ComVisible(true), Guid("9B8FA4AE-5CC3-4672-BAD8-C2639FE60AD1")]
public enum EYUExclusionReason
{
    eUnknown,
    eNoPreviousFPS,
    eNoDifferences
}

[ComVisible(true), Guid("65F15D27-E264-4A4A-BDCB-609840863FB2")]
public enum FPSCarFuel
{
    eD,
    eE,
    eH,
    eA,
    eF
}

[ComVisible(true), Guid("1FBD4B83-73FF-4066-9DFF-E0E8B7E59079")]
public enum FPSDirectorNIMethod
{
    eNone,
    eTable,
    ePercentage
}

[ComVisible(true), Guid("863A1AAE-E27C-4F7B-BFB1-C4EF83ED609D")]
public enum FPSSummaryLogPatchResult
{
    /// <summary>
    /// eUnknown is 0, the value a field of this type holds before it is assigned.
    /// </summary>
    eUnknown,
    eSuccess,
    eFail,
    eAlreadyPatched
}

[ComVisible(true), Guid("03E5C985-40E7-4315-AC65-AC8837A041E3")]
public enum FormCategory1
{
    /// <summary>
    /// Each member carries a DescriptionAttribute label, for example "Reminder" for
    /// eIncomingFormAR, which can be read through reflection or TypeDescriptor.
    /// </summary>
    [Description("All")]
    eIncomingFormAll,
    [Description("P6/P6B")]
    eIncomingFormP6,
    [Description("P9")]
    eIncomingFormP9,
    [Description("SL1")]
    eIncomingFormSL1,
    [Description("SL2")]
    eIncomingFormSL2,
    [Description("Reminder")]
    eIncomingFormAR,
    [Description("Notice")]
    eIncomingFormNOT,
    [Description("RTI")]
    eIncomingFormRTI,
    [Description("PGL1")]
    eIncomingFormPGL1,
    [Description("PGL2")]
    eIncomingFormPGL2
}

[ComVisible(true), Guid("A550621B-52D8-405B-835E-5E33E9E6A8B3")]
public enum FormState1
{
    /// <summary>
    /// eIncomingStateNone is 0, so a default FormState1 reads as None.
    /// </summary>
    eIncomingStateNone,
    eIncomingStateRetrieved,
    eIncomingStateApplied,
    eIncomingStateDeleted
}

[ComVisible(true), Guid("4942620B-87EF-4890-BB00-15398F96B2B8")]
public enum GenderType
{
    eMale,
    eFemale
}

[ComVisible(true), Guid("7AFDA25E-5966-4E10-88C4-5D1DD236328A")]
public enum HoursWorkedType1
{
    eA,
    eB,
    eC,
    eD
}
