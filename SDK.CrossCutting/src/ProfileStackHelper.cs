/*
 * Ties profiler entries to a using block. Constructing a ProfileStackHelper pushes an entry onto
 * the given profiler, either class and method or a plain description. Disposing the helper pops
 * the entry again, so nested using blocks build a matching nested tree. BaseProfiler gives
 * subclasses a Profile method that creates such a helper around their shared Profiler.
 */
using System;

namespace SDK.CrossCutting
{
    public class BaseProfiler 
    {
        /// <summary>
        /// Protected, so only subclasses create it; the profiler is then exposed read-only.
        /// </summary>
        protected BaseProfiler(IProfiler profiler)
        {
            Profiler = profiler;
        }

        public IProfiler Profiler { get; private set; }

        public IProfileStackHelper Profile(string fullClassName, string methodName)
        {
            return new ProfileStackHelper(Profiler, fullClassName, methodName);
        }
    }

    public class ProfileStackHelper : IProfileStackHelper
    {
        private readonly IProfiler _profiler;

        public ProfileStackHelper(IProfiler profiler, string fullClassName, string methodName)
        {
            _profiler = profiler;

            StartProfile(fullClassName, methodName);
        }

        public ProfileStackHelper(IProfiler profiler, string description)
        {
            _profiler = profiler;

            StartProfile(description);
        }

        /// <summary>
        /// Pop removes whatever entry is current, so helpers must be disposed in reverse order of
        /// creation to keep each entry paired with its push.
        /// </summary>
        public void Dispose()
        {
            EndProfile();
        }

        public void ProfileAddSingleDescription(string description)
        {
            _profiler.AddSingleDescription(description);
        }

        public void ProfileAddSingleJson(string json)
        {
            _profiler.AddSingleJson(json);
        }

        public void ProfileAddSingleDescription(Func<string> funcDescription)
        {
            _profiler.AddSingleDescription(funcDescription);
        }

        public void ProfileAddSingleJson(Func<string> funcJson)
        {
            _profiler.AddSingleJson(funcJson);
        }

        private void StartProfile(string description)
        {
            _profiler.PushDescription(description);
        }

        private void StartProfile(string className, string methodName)
        {
            _profiler.PushMethodInfo(className, methodName);
        }

        private void EndProfile()
        {
            _profiler.Pop();
        }

    }
}
