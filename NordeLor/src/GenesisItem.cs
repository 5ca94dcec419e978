namespace NordeLor
{
    ///! This module regroups the implementation of the IItem included in IDashboard class for Genesis industrial visualisation.
    /*! For an overview including UML class diagram, \ref SBD_Implementation_Visu */
}
