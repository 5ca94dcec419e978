/*
 * Declares plain and formatted text output, with and without a line break, plus output of an
 * object.
 */
namespace BelneLor.Common.Diagnostics {
    public interface ILog {
        void Write(string text);
        void Write(string text, params object[] args);
        void Write(object o);

        void WriteLine(string text);
        void WriteLine(string text, params object[] args);
        void WriteLine(object o);
    }
}
