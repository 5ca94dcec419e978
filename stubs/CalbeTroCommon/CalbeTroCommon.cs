// Stand-in for the native platform's common type library interop (CalbeTroCommon, a tlbimp
// assembly of the native desktop, not in the tree): the logger coclass, its levels, and the byte
// stream that carries images to the host. The native logger writes to the platform's log file;
// this one writes the same lines to System.Diagnostics.Trace.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace CalbeTroCommon
{
    /// <summary>
    /// Log levels, most severe first. Several names stand for one value: the type library's own
    /// and the ones older headers and modules used.
    /// </summary>
    public enum LogLevel
    {
        LogLevel_None = 0,
        LOG_CRITICAL_ERROR = 1,
        _sbd_tll_CriticalErrors = 1,
        LOG_ERROR = 2,
        LogLevel_ERROR = 2,
        LogLevel_Error = 2,
        Error = 2,
        kError = 2,
        _sbd_tll_Warnings = 3,
        LOG_NORMAL = 4,
        dalronoConfig = 5,
        LogLevel_Trace = 6,
        _sbd_tll_LowLevelFlow = 6,
        LogLevel_Debug = 7
    }

    public interface CLogger
    {
        bool IsErrorLogLevelEnabled { get; }
        void Log(LogLevel logLevel, ref string message);
        void BeginNestedLog(ref string message);
        void EndNestedLog(ref string message);
        void BeginNestedLogForDeveloper(ref string message);
        void EndNestedLogForDeveloper(ref string message);
        object[] GetDependencies(LogLevel logLevel, ref string fileName);
        object[] GetDotNetDependencies(LogLevel logLevel, ref string fileName);
        string GetDllVersion(ref string fileName);
    }

    public class CLoggerClass : CLogger
    {
        [ThreadStatic]
        private static int _depth;

        public bool IsErrorLogLevelEnabled
        {
            get { return true; }
        }

        public void Log(LogLevel logLevel, ref string message)
        {
            Trace.WriteLine(new string(' ', 2 * _depth) + "[" + logLevel + "] " + message);
        }

        public void BeginNestedLog(ref string message)
        {
            Trace.WriteLine(new string(' ', 2 * _depth) + "> " + message);
            _depth++;
        }

        public void EndNestedLog(ref string message)
        {
            if (_depth > 0) _depth--;
            Trace.WriteLine(new string(' ', 2 * _depth) + "< " + message);
        }

        public void BeginNestedLogForDeveloper(ref string message)
        {
            BeginNestedLog(ref message);
        }

        public void EndNestedLogForDeveloper(ref string message)
        {
            EndNestedLog(ref message);
        }

        /// <summary>The files the given module references (for a managed module, its assemblies).</summary>
        public object[] GetDependencies(LogLevel logLevel, ref string fileName)
        {
            return GetDotNetDependencies(logLevel, ref fileName);
        }

        public object[] GetDotNetDependencies(LogLevel logLevel, ref string fileName)
        {
            List<object> result = new List<object>();
            try
            {
                foreach (AssemblyName reference in Assembly.ReflectionOnlyLoadFrom(fileName).GetReferencedAssemblies())
                {
                    result.Add(reference.FullName);
                }
            }
            catch (BadImageFormatException)
            {
                // not a managed module: nothing to list
            }
            return result.ToArray();
        }

        public string GetDllVersion(ref string fileName)
        {
            return FileVersionInfo.GetVersionInfo(fileName).FileVersion ?? string.Empty;
        }
    }

    public interface ISimpleByteStream
    {
        byte[] Data { get; set; }
    }

    public interface CSimpleByteStream : ISimpleByteStream
    {
    }

    /// <summary>A byte buffer readable and writable as the UI type library's IStream.</summary>
    public class CSimpleByteStreamClass : CSimpleByteStream, CalbeTroPlatformUIInterfaces.IStream
    {
        private byte[] _data = new byte[0];
        private int _position;

        public byte[] Data
        {
            get { return _data; }
            set { _data = value ?? new byte[0]; _position = 0; }
        }

        public void Read(byte[] pv, int cb, out int pcbRead)
        {
            pcbRead = Math.Max(0, Math.Min(cb, _data.Length - _position));
            Array.Copy(_data, _position, pv, 0, pcbRead);
            _position += pcbRead;
        }

        public void Write(byte[] pv, int cb, out int pcbWritten)
        {
            if (_position + cb > _data.Length)
            {
                Array.Resize(ref _data, _position + cb);
            }
            Array.Copy(pv, 0, _data, _position, cb);
            _position += cb;
            pcbWritten = cb;
        }
    }
}
