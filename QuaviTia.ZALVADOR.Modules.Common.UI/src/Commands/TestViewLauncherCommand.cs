/*
 * A launcher command that shows view model T with one typed argument object fixed at construction,
 * in place of the base class's object array.
 */
namespace Common.UI.Commands
{
    using System;
    using Common.UI.Interfaces;
    using Common.UI.Services;
    using Druid.MVVM.WPF.Services;
    using Druid.MVVM.WPF.ViewModel;

    public class TestViewLauncherCommand<T, TA> : ViewLauncherCommand<T> where T : class, IViewModel
    {
        public TestViewLauncherCommand(string commandName, TA args)
            : base(commandName)
        {
            Arguments = args;
        }

        /// <summary>
        /// Hides the inherited object-array Arguments, so Execute passes this typed value, not the
        /// base array.
        /// </summary>
        public TA Arguments { get; private set; }

        /// <summary>
        /// Returns this same instance and ignores the supplied arguments.
        /// </summary>
        public override ILauncherCommand MakeCommand(ICommandArguments commandArguments)
        {
            return this;
        }

        public override ICommandResult Execute()
        {
            var navigationService = ServiceContainer.Instance.Resolve<INavigationService>();

            // If showing T as an ordinary view throws any exception, it retries once as the main
            // view with the same argument.
            try
            {
                navigationService.ShowViewModel<T, object>(Arguments, null, true);
            }
            catch (Exception)
            {
                navigationService.ShowMainViewModel<T, object>(Arguments, true);
            }
            
            return CommandResult.True;
        }
    }
}
