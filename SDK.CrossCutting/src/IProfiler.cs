/*
 * Contract for a nested profiler. Callers push named or JSON entries, pop them when finished, add
 * one-off entries, and save the collected tree. Being IDisposable, it can be wrapped in a using
 * block.
 */
using System;

namespace SDK.CrossCutting
{
    public interface IProfiler : IDisposable
    {
        void EnableProfiling(bool value);

        void Save();

        void PushAndDeduceName(string additionalDescription, int depth = 2);

        void PushDescription(string description, bool monitorElapsedTime = true);

        void PushJson(string json, bool monitorElapsedTime = true);

        void PushMethodInfo(string className, string methodName, bool monitorElapsedTime = true);

        void Pop();

        void AddSingleDescription(string description);

        void AddSingleDescription(Func<string> funcDescription);

        void AddSingleJson(string json);

        void AddSingleJson(Func<string> funcJson);

        bool Verbose { get; set; }
    }
}
