/*
 * Records a tree of profiling entries and appends it as JSON-like text to profiling.json on the
 * user's desktop. A push adds a child of the current element and makes it current. Pop ends the
 * current element and moves up to its parent. Save pops every open entry, ends the root and writes
 * out the tree. A new timestamped root is created whenever a push finds no current element. Every
 * operation is skipped unless EnableProfiling(true) was called, and also while running inside a
 * Task.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace SDK.CrossCutting
{
    public class Profiler : IProfiler
    {
        /// <summary>
        /// The constructor deletes an existing log larger than 10,485,760 bytes.
        /// </summary>
        private const long MaxFileLength = 10 * 1024 * 1024;   // 10 MB
        private const string LogFileName = "profiling.json";

        private string _logPath;
        private ProfileElement _root;
        private ProfileElement _current;
        private bool _enabled;
        private bool _verbose = true;

        public Profiler()
        {
            SetLogPath();
        }

        private void SetLogPath()
        {
            var path = $"{Environment.GetFolderPath(Environment.SpecialFolder.Desktop)}\\{LogFileName}";

            DeleteIfTooLarge(path);

            _logPath = path;
        }

        public void EnableProfiling(bool value)
        {
            _enabled = value;
        }

        private void DeleteIfTooLarge(string path)
        {
            if (File.Exists(path) && new FileInfo(path).Length > MaxFileLength)
            {
                File.Delete(path);
            }
        }

        private void Reset()
        {
            // The root's description opens an object ("Root": {"Time": ...), and Save closes it by
            // appending "},". Each save therefore appends one such fragment to the file.
            var time = $"\"Root\": {{\"Time\": \"{DateTime.Now:dd/MM/yy H:mm:ss}\"";
            // The root's timer is never started, so its own Elapsed stays 0 and it reports the sum
            // of its children's times.
            _root = new ProfileElement(null) {Description = time};

            _current = _root;
        }


        public void Save()
        {
            if (!Enabled)
            {
                return;
            }

            // The loop ends once the root is popped, because its Parent is null. This leaves
            // _current null, so the next push starts a fresh root.
            while (_current != null)
            {
                Pop();
            }

            if (_root != null)
            {
                _root.End();

                var sb = new StringBuilder();

                _root.Write(sb, Verbose);

                sb.Append("},");

                File.AppendAllText(_logPath, sb.ToString());
            }
        }

        public void PushAndDeduceName(string additionalDescription, int depth = 2)
        {
            if (!Enabled)
            {
                return;
            }

            // Frame 0 is this method and frame 1 is its caller, so the default depth of 2 names
            // the method that called the caller.
            var stackFrame = new StackFrame(depth);
            var thisMethod = stackFrame.GetMethod();

            if (string.IsNullOrEmpty(additionalDescription))
            {
                PushMethodInfo(thisMethod.ReflectedType.Name, thisMethod.Name);
            }
            else
            {
                // For example, the text "cache" with method Load gives "[cache]Load", with no
                // class name.
                PushDescription($"[{additionalDescription}]{thisMethod.Name}");
            }
        }

        public void PushDescription(string description, bool monitorElapsedTime = true)
        {
            Push($"\"Description\": \"{description}\"", monitorElapsedTime);
        }

        public void PushJson(string json, bool monitorElapsedTime = true)
        {
            // The json must be bare key/value pairs, because Write adds the enclosing braces
            // around each child.
            Push($"{json}", monitorElapsedTime);
        }

        public void PushMethodInfo(string className, string methodName, bool monitorElapsedTime = true)
        {
            Push($"\"Class\": \"{className}\", \"Method\": \"{methodName}\"", monitorElapsedTime);
        }

        private void Push(string description, bool monitorElapsedTime)
        {
            if (!Enabled)
            {
                return;
            }

            // When _current is null, Reset runs first so the element is created with the new root
            // as its parent.
            if (_current == null)
            {
                Reset();
            }

            var element = new ProfileElement(_current, monitorElapsedTime) {Description = description};

            element.Start();

            _current.Add(element);
            _current = element;
        }

        public void Pop()
        {
            if (!Enabled)
            {
                return;
            }

            // Extra Pops on an empty stack are ignored.
            if (_current != null)
            {
                _current.End();
                _current = _current.Parent;
            }
        }

        public void AddSingleDescription(string description)
        {
            if(!Enabled)
            {
                return;
            }

            // One-off entries are pushed untimed and popped at once, giving a leaf with no
            // Stopwatch field.
            PushDescription(description, false);
            Pop();
        }

        public void AddSingleDescription(Func<string> funcDescription)
        {
            // The delegate runs even when profiling is disabled, because only the string overload
            // checks Enabled.
            AddSingleDescription(funcDescription.Invoke());
        }

        public void AddSingleJson(string json)
        {
            if (!Enabled)
            {
                return;
            }

            PushJson(json, false);
            Pop();
        }

        public void AddSingleJson(Func<string> funcJson)
        {
            AddSingleJson(funcJson.Invoke());
        }

        public void Dispose()
        {
            if (!Enabled)
            {
                return;
            }

            Save();
        }

        private bool Enabled
        {
            get
            {
                // Task.CurrentId has a value only inside a Task, so every call made there is a
                // no-op whatever EnableProfiling set.
                if (RunningAsTask)
                {
                    return false;
                }

                return _enabled;
            }
        }

        public bool Verbose
        {
            get => _verbose;
            set => _verbose = value;
        }

        private bool RunningAsTask
        {
            get
            {
                return Task.CurrentId.HasValue;
            }
        }

        private class ProfileElement
        {
            private readonly Stopwatch _timer = new Stopwatch();

            public string Description { get; set; }
            private bool MonitorElapsedTime { get; set; }
            private long Elapsed { get; set; }
            public ProfileElement Parent { get; set; }

            private readonly List<ProfileElement> nested = new List<ProfileElement>();

            /// <summary>
            /// Makes End record elapsed time only the first time it is called.
            /// </summary>
            private bool _inProgress = true;

            public ProfileElement(ProfileElement parent, bool monitorElapsedTime = true)
            {
                Parent = parent;
                MonitorElapsedTime = monitorElapsedTime;
            }

            public void Start()
            {
                if (MonitorElapsedTime)
                {
                    _timer.Start();
                }
            }

            public void Add(ProfileElement element)
            {
                if (element != null)
                {
                    nested.Add(element);
                }
            }

            public void End()
            {
                if (_inProgress)
                {
                    foreach (var profileElement in nested)
                    {
                        if (profileElement != null)
                        {
                            profileElement.End();
                        }
                    }

                    if (MonitorElapsedTime)
                    {
                        _timer.Stop();
                        Elapsed = _timer.ElapsedMilliseconds;
                    }

                    _inProgress = false;
                }
            }

            private long TotalElapsed()
            {
                // A timed element already covers its children's time; an element without its own
                // time reports the sum of its children.
                return Math.Max(Elapsed, nested.Sum(profileElement => profileElement.TotalElapsed()));
            }

            public void Write(StringBuilder sb, bool verbose)
            {
                long elapsed = TotalElapsed();

                // When not verbose, entries whose total is 0 ms are left out together with their
                // children, so untimed one-off leaves are dropped.
                if (!verbose && elapsed == 0)
                {
                    return;
                }

                sb.AppendFormat("{0},", Description);

                // Prints the total, not the element's own time; for example, own time 40 with
                // children summing 55 prints 55ms.
                if (MonitorElapsedTime)
                {
                    sb.AppendFormat("\"Stopwatch\": \"{0}ms\",", elapsed);
                }

                if (nested.Any())
                {
                    // Every child gets braces and a trailing comma, so a skipped child still
                    // leaves an empty {} behind.
                    sb.Append("\"Operations\": [");
                    foreach (var profileElement in nested)
                    {
                        sb.Append("{");
                        profileElement.Write(sb, verbose);
                        sb.Append("},");
                    }

                    sb.Append("],");
                }
            }
        }
    }
}
