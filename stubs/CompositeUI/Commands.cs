// Stand-in for the Composite UI Application Block (CAB, Microsoft.Practices.CompositeUI.Commands):
// named commands whose Execute runs the handlers attached to ExecuteAction.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.CompositeUI.Commands
{
    public class Command
    {
        public Command(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>
        /// The command's handlers.
        /// </summary>
        public event EventHandler ExecuteAction;

        /// <summary>
        /// Runs every handler; a command without handlers does nothing.
        /// </summary>
        public void Execute()
        {
            ExecuteAction?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Commands by name, each created on first use.
    /// </summary>
    public class CommandCollection
    {
        private readonly Dictionary<string, Command> commands = new Dictionary<string, Command>();

        public Command this[string name]
        {
            get
            {
                lock (commands)
                {
                    if (!commands.TryGetValue(name, out Command command))
                    {
                        command = new Command(name);
                        commands.Add(name, command);
                    }
                    return command;
                }
            }
        }
    }
}
