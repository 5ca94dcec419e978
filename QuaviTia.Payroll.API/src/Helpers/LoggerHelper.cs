using DryIoc;
using Microsoft.Extensions.Logging;

namespace QuaviTia.Payroll.API.Helpers
{
    public static class LoggerHelper
    {
        private const string PayrollCategory = "QuaviTia.Payroll";

        /// <summary>
        /// Registers the payroll log: ILogger for the payroll as a whole, ILogger&lt;T&gt; per class,
        /// both writing to the debug output.
        /// </summary>
        public static void InitialiseLogger(IContainer container)
        {
            var loggerFactory = LoggerFactory.Create(builder => builder.AddDebug());

            container.RegisterInstance<ILoggerFactory>(loggerFactory, IfAlreadyRegistered.Replace);
            container.RegisterInstance<ILogger>(loggerFactory.CreateLogger(PayrollCategory), IfAlreadyRegistered.Replace);
            container.Register(typeof(ILogger<>), typeof(Logger<>), Reuse.Singleton, ifAlreadyRegistered: IfAlreadyRegistered.Replace);
        }
    }
}
