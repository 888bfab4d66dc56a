// Stand-in for the Composite UI Application Block's commands (Microsoft.Practices.CompositeUI.Commands).
// Written from this project's calls; it is not the vendor's code.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.CompositeUI.Commands
{
    /// <summary>A named action: Execute runs its handlers; invokers are UI elements whose event runs it.</summary>
    public class Command
    {
        internal Command(string name) { Name = name; }

        public string Name { get; private set; }

        public event EventHandler ExecuteAction;

        public void Execute()
        {
            if (ExecuteAction != null) ExecuteAction(this, EventArgs.Empty);
        }

        /// <summary>Runs the command whenever the invoker raises the named event.</summary>
        public void AddInvoker(object invoker, string eventName)
        {
            EventInfo evt = invoker.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (evt == null) throw new ArgumentException("The invoker has no event " + eventName + ".");
            MethodInfo handler = typeof(Command).GetMethod("OnInvoked", BindingFlags.NonPublic | BindingFlags.Instance);
            evt.GetAddMethod(true).Invoke(invoker, new object[] { Delegate.CreateDelegate(evt.EventHandlerType, this, handler) });
        }

        private void OnInvoked(object sender, EventArgs e) { Execute(); }
    }

    public class CommandCollection
    {
        private readonly Dictionary<string, Command> _commands = new Dictionary<string, Command>();

        /// <summary>A command is made the first time its name is asked for.</summary>
        public Command this[string name]
        {
            get
            {
                Command command;
                if (!_commands.TryGetValue(name, out command)) _commands.Add(name, command = new Command(name));
                return command;
            }
        }
    }
}
