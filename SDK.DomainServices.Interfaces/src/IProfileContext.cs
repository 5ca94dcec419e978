namespace SDK.DomainServices.Interfaces
{
    /// <summary>
    /// Application level context that requires access to some basic profiling
    /// operations.
    /// <para>
    /// This covers the scenario where the client context is not fully aware of the actual
    /// application, just the framework. This scenario would arise when objects within the
    /// framework need to manage profiling without direct knowledge of the application.
    /// </para>
    /// </summary>
    public interface IProfileContext
    {
        /// <summary>
        /// ProfilePush and ProfilePop are meant to be called in pairs so that nested sections stay
        /// balanced.
        /// </summary>
        void                            ProfilePush(string description);
        void                            ProfilePop();
   
        /// <summary>
        /// The additional description is optional and defaults to an empty string.
        /// </summary>
        void                            StartProfile(string additionalDescription = "");
        /// <summary>
        /// Records one entry without pushing a section.
        /// </summary>
        void                            ProfileAddSingle(string description);
        void                            SetProfileVerbose(bool value);
   }
}
