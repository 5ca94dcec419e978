using System;
using System.Threading;

namespace QuaviTia.Payroll.WageVerification.Application
{
    /// <summary>
    /// The date and time the wage verification use cases work with: the clock's, unless a
    /// <see cref="DateTimeProviderContext"/> is open on this flow of work.
    /// </summary>
    public static class DateTimeProvider
    {
        public static DateTime Now => DateTimeProviderContext.Current?.Now ?? DateTime.Now;

        public static DateTime Today => Now.Date;
    }

    /// <summary>
    /// Makes <see cref="DateTimeProvider"/> give a fixed date and time until disposed, when the one
    /// in force before it applies again.
    /// </summary>
    public sealed class DateTimeProviderContext : IDisposable
    {
        private static readonly AsyncLocal<DateTimeProviderContext> CurrentContext = new AsyncLocal<DateTimeProviderContext>();
        private readonly DateTimeProviderContext _previous;

        public DateTimeProviderContext(DateTime now)
        {
            Now = now;
            _previous = CurrentContext.Value;
            CurrentContext.Value = this;
        }

        internal static DateTimeProviderContext Current => CurrentContext.Value;

        internal DateTime Now { get; }

        public void Dispose()
        {
            CurrentContext.Value = _previous;
        }
    }
}
