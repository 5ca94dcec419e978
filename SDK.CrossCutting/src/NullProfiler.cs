/*
 * IProfiler that does nothing: every method returns at once and records nothing, so it can be
 * passed wherever a profiler is required. Verbose is the only member that keeps a value, as a
 * plain auto-property. Dispose is empty, so wrapping it in using blocks has no effect.
 */
using System;

namespace SDK.CrossCutting
{
    public class NullProfiler : IProfiler
    {
        public void EnableProfiling(bool value) { }

        public void Save() { }

        public void PushAndDeduceName(string additionalDescription, int depth = 2) { }

        public void PushDescription(string description, bool monitorElapsedTime = true) { }

        public void PushJson(string json, bool monitorElapsedTime = true) { }

        public void PushMethodInfo(string className, string methodName, bool monitorElapsedTime = true) { }

        public void Pop() { }

        public void AddSingleDescription(string description) { }

        public void AddSingleDescription(Func<string> funcDescription) { }

        public void AddSingleJson(string json) { }

        public void AddSingleJson(Func<string> funcJson) { }

        public bool Verbose { get; set; }

        public void Dispose() { }
    }
}
