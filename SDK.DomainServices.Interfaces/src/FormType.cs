/*
 * Lists form and submission kinds, numbered P45Starter 0 through EPS 16, then None 17 and explicit
 * FN2 18 and SD2 19. With no DefaultValue attribute and None not at 0, an unset value is
 * P45Starter.
 */
using System.ComponentModel;

namespace SDK.DomainServices.Interfaces
{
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

        /// <summary>
        /// The description names the parts in the opposite order to the member name, so a
        /// description lookup needs that reversed text.
        /// </summary>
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
        None,
        [Description("FN2")]
        FN2 = 18,
        [Description("SD2")]
        SD2 = 19
    }
}
