/*
 * Runs launcher commands on request through a messenger. Construction subscribes to run requests
 * and to newly announced commands. Each run request builds a CommandParser over a snapshot of the
 * current command list; if a command matches, the request is marked executed and the command runs.
 * The list starts with the settings and navigation commands, but only when both the container and
 * the view provider are non-null. Dispose removes all of this object's subscriptions, and only on
 * its first call.
 */
using Common.UI.Interfaces;
using Druid.MVVM.WPF.Services;
using Druid.MVVM.WPF.ViewModel;
using GalaSoft.MvvmLight.Messaging;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Common.UI.Services
{
    public class ServicesModule : IDisposable
    {
        private readonly IViewModelLocator _container;
        private readonly IViewProvider _viewProvider;
        private readonly IMessenger _messenger;
        private List<ILauncherCommand> _commands;
        private bool _disposed;

        public ServicesModule(IViewModelLocator container, IViewProvider viewProvider, IMessenger messenger)
        {
            this._container = container;
            this._viewProvider = viewProvider;
            this._messenger = messenger;

            messenger.Register<IRunCommandArgs>(this, RunCommandEventHandler);
            messenger.Register<ILauncherCommand>(this, AddLauncherCommand);
        }

        private IEnumerable<ILauncherCommand> Commands
        {
            get
            {
                // Built on first use unless AddLauncherCommand has already built it; both places
                // seed the same two built-in commands.
                if (_commands == null && _container != null && _viewProvider != null)
                {
                    _commands = new List<ILauncherCommand>()
                    {
                        new GetSettingsServiceCommand(this._container),
                        new GetNavigationServiceCommand(_container,_viewProvider)
                    };
                }

                // A copy is returned, so a parser sees a fixed list even if commands are added
                // meanwhile. The result is null when the list could not be built, and then no
                // command matches.
                return _commands?.ToArray();
            }
        }

        /// <summary>
        /// If this runs before Commands is first read, it creates the list with the built-in
        /// settings and navigation commands. Identical instances are skipped.
        /// </summary>
        public void AddLauncherCommand(ILauncherCommand command)
        {

            if (_commands == null && _container != null && _viewProvider != null)
            {
                _commands = new List<ILauncherCommand>()
                {
                    new GetSettingsServiceCommand(this._container),
                    new GetNavigationServiceCommand(_container,_viewProvider)
                };
            }

            // Without a container or view provider the list stays null and the added command is
            // dropped.
            if (_commands != null && !_commands.Contains(command))
            {
                _commands.Add(command);
            }

        }

        public void RunCommandEventHandler(IRunCommandArgs runCommandArgs)
        {
            CommandParser parser = new CommandParser(this.Commands);
            var launcher = parser.ParseCommand(runCommandArgs.CommandArgs);

            if (launcher != null)
            {
                // The flag is set before Execute, so it stays true if the command throws. The
                // returned result is discarded.
                runCommandArgs.Executed = true;
                launcher.Execute();
            }
        }

        public void Dispose()
        {
            if (!_disposed)
            {
                _messenger.Unregister(this);
                _disposed = true;
            }
        }
    }
}
