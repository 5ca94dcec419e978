using System.Runtime.InteropServices;

namespace NordeLor
{
    //! This module regroups definitions for the Genesis User Interface module
    /*! For an overview including UML class diagram, \ref SBD_User_Interface */

    /// <summary>
    /// Enum BorderStyle
    /// </summary>
    [ComVisible(true), Guid("084BD5C6-89CF-468D-B062-C641C905AA25")]
    public enum BorderStyle
    {
        /// <summary>
        /// Members take implicit values counted from 0 in declaration order, and COM callers see
        /// those numbers, so new styles belong at the end.
        /// </summary>
        _sbd_bs_dashed,
        _sbd_bs_solid,
        _sbd_bs_dotted,
        _sbd_bs_double,
        _sbd_bs_groove,
        _sbd_bs_ridge,
        _sbd_bs_inset,
        _sbd_bs_outset
    }

    /// <summary>
    /// Enum BorderType
    /// </summary>
    [ComVisible(true), Guid("74A5A5E6-8C2A-4E9A-93DA-7F3EC30C1904")]
    public enum BorderType
    {
        /// <summary>
        /// Values are positions counted from 0, as in BorderStyle. Reordering changes what COM
        /// callers receive.
        /// </summary>
        _sbd_bt_none,
        _sbd_bt_3dOut,
        _sbd_bt_3dIn,
        _sbd_bt_Shadow,
        _sbd_bt_Plain,
        _sbd_bt_EtchedIn,
        _sbd_bt_EtchedOut,
        _sbd_bt_FrameIn,
        _sbd_bt_Out,
        _sbd_bt_Bevel        
    }
}
