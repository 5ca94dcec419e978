using System.Runtime.InteropServices;

namespace NordeLor
{
    //! This module regroups the definition of the Workflow element for Genesis industrial visualisation.
    /*! For an overview including UML class diagram, \ref SBD_User_Interface_Workflow_Connectors */

    #region WorkflowItemEventHandlers
    /// <summary>
    /// Event Handler for IWorkflowEvents.InfoImageClick
    /// </summary>
    /// <param name="CItem">The CItem where InfoImageClick occurs</param>
    [ComVisible(true), Guid("4A225F32-BADB-45AD-A256-F8A5F1B76680")]
    public delegate void _IWorkflowEvents_InfoImageClickEventHandler(CItem CItem);
    #endregion
}
