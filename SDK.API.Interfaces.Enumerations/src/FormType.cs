/*
 * No DefaultValue is declared, so an unset FormType is P45Starter (0), while None is last (17) and
 * displays as "Unknown". Several descriptions differ from the names: P14P35 shows "P35P14", and
 * EAS, NVR, FPS and EPS show spelled-out words.
 */
using System;
using System.ComponentModel;

namespace SDK.API.Interfaces.Enumerations
{
  [Serializable]
  public enum FormType
  {
    [Description("P45Starter")]
    P45Starter,
    [Description("P45Leaver")]
    P45Leaver,
    [Description("P46")]
    P46,
    [Description("P46Car")]
    P46Car,
    [Description("P35P14")]
    P14P35,
    [Description("PVE")]
    PVE,
    [Description("P38A")]
    P38A,
    [Description("CISRequest")]
    CISRequest,
    [Description("CISReturn")]
    CISReturn,
    [Description("VATReturn")]
    VATReturn,
    [Description("ECSales List")]
    ECSalesList,
    [Description("P14Part")]
    P14Part,
    [Description("P35Part")]
    P35Part,
    [Description("EmployerAlignment")]
    EAS,
    [Description("NinoVerification")]
    NVR,
    [Description("FullPayment")]
    FPS,
    [Description("EmployerPayment")]
    EPS,
    [Description("Unknown")]
    None
  }
}
