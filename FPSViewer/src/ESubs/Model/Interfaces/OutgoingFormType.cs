namespace ESubs.Model.Interfaces
{
    /// <summary>
    /// The family of a form sent to the tax authority; a submission-log record names it by member
    /// name (an XML attribute), so members keep their names.
    /// </summary>
    public enum OutgoingFormType
    {
        eP45Starter,
        eP45Leaver,
        eP14P35,
        eP38A,
        eP46,
        eP46Car,
        eEAS,
        eEPS,
        eFPS,
        eNVR,
        eEYU,
        eP11D
    }
}
