using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using BelneLor.Common.Diagnostics;

namespace BelneLor.Common.Exceptions
{
	/// <summary>
	/// One place that raises, logs and reports exceptions. Every Throw* method throws, so the
	/// caller's next line is not reached.
	/// </summary>
	public class ExceptionManager
	{
		private ExceptionManager() {}

		public static void Throw(Exception e)
		{
			throw e;
		}

		/// <summary>
		/// Logs the exception and rethrows it, the same as Throw.
		/// </summary>
		public static void Push(Exception e)
		{
			((IExceptionLog) Trace.Default).Push(e);
		}

		public static void ThrowInvalidArgumentException()
		{
			Throw(new ArgumentException());
		}

		public static void ThrowInvalidArgumentException(string message)
		{
			Throw(new ArgumentException(message));
		}

		public static void ThrowInvalidArgumentException(string message, Exception innerException)
		{
			Throw(new ArgumentException(message, innerException));
		}

		/// <summary>
		/// For an argument that is missing, named by paramName.
		/// </summary>
		public static void ThrowInvalidArgumentSimpleException(string paramName)
		{
			Throw(new ArgumentNullException(paramName));
		}

		public static void ThrowArgumentOutOfRangeException()
		{
			Throw(new ArgumentOutOfRangeException());
		}

		public static void ThrowInvalidCastException(object obj, Type type)
		{
			Throw(new InvalidCastException((obj == null ? "null" : obj.GetType().FullName) + " cannot be cast to " + type.FullName + "."));
		}

		public static void ThrowInvalidOperationException()
		{
			Throw(new InvalidOperationException());
		}

		public static void ThrowNotSupportedException()
		{
			Throw(new NotSupportedException());
		}

		/// <summary>
		/// Appends the exception, its inner exceptions and, when asked, their stack traces.
		/// </summary>
		public static void BuildErrorMessage(StringBuilder message, Exception e, bool includeStackTrace)
		{
			for (Exception current = e; current != null; current = current.InnerException)
			{
				if (current != e)
				{
					message.Append(Environment.NewLine);
					message.Append("Inner exception: ");
				}
				message.Append(current.GetType().FullName);
				message.Append(": ");
				message.Append(current.Message);
				if (includeStackTrace && current.StackTrace != null)
				{
					message.Append(Environment.NewLine);
					message.Append(current.StackTrace);
				}
			}
		}

		/// <summary>
		/// Writes the text to "&lt;name&gt;_&lt;time&gt;.txt" in the temp folder and returns the file's path.
		/// </summary>
		public static string WriteExceptionFile(string name, StringBuilder text)
		{
			string path = Path.Combine(Path.GetTempPath(), name + "_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".txt");
			File.WriteAllText(path, text.ToString());
			return path;
		}

		/// <summary>
		/// Logs an exception that no caller expected and shows it, with its details, to the user.
		/// </summary>
		public static void HandleUnexpectedException(Exception e)
		{
			StringBuilder message = new StringBuilder();
			BuildErrorMessage(message, e, true);
			((IExceptionLog) Trace.Default).Write(e);
			MessageBox.Show(message.ToString(), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Logs an exception that no caller expected and shows the user its message only; the
		/// details go to an exception file.
		/// </summary>
		public static void HandleUnexpectedExceptionUserFriendly(Exception e)
		{
			StringBuilder details = new StringBuilder();
			BuildErrorMessage(details, e, true);
			((IExceptionLog) Trace.Default).Write(e);
			WriteExceptionFile("UnexpectedException", details);
			MessageBox.Show(e.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
