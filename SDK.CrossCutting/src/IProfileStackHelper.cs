using System;

namespace SDK.CrossCutting
{
    /// <summary>
    /// A profiling scope: opened by Profile(...), closed by Dispose at the end of a using block.
    /// </summary>
    public interface IProfileStackHelper : IDisposable
    {
        void ProfileAddSingleDescription(string description);

        void ProfileAddSingleJson(string json);

        void ProfileAddSingleDescription(Func<string> funcDescription);

        void ProfileAddSingleJson(Func<string> funcJson);
    }
}
