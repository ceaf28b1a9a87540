// Stand-in for the maker's common library BLCommon (BLCommandStrategy, BLCommandAttribute):
// named commands served by the [BLCommand] methods of registered objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace BLCommon
{
    /// <summary>
    /// Marks a public method taking (object args) as the handler of the named command.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class BLCommandAttribute : Attribute
    {
        public BLCommandAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; }
    }

    /// <summary>
    /// A named command; Execute runs its handlers in the order they were registered.
    /// </summary>
    public class BLCommand
    {
        private readonly List<Action<object>> handlers = new List<Action<object>>();

        public BLCommand(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public void Execute(object args)
        {
            Action<object>[] current;
            lock (handlers)
            {
                current = handlers.ToArray();
            }
            foreach (Action<object> handler in current)
                handler(args);
        }

        internal void AddHandler(Action<object> handler)
        {
            lock (handlers)
            {
                if (!handlers.Contains(handler)) handlers.Add(handler);
            }
        }
    }

    public static class BLCommandStrategy
    {
        private static readonly Dictionary<string, BLCommand> commands = new Dictionary<string, BLCommand>();

        /// <summary>
        /// The commands registered so far; an unknown name throws KeyNotFoundException.
        /// </summary>
        public static IReadOnlyDictionary<string, BLCommand> Commands
        {
            get { return commands; }
        }

        /// <summary>
        /// Records each [BLCommand("name")] method of obj as a handler of that name. Registering
        /// the same object again adds nothing.
        /// </summary>
        public static void Register(object obj)
        {
            if (obj == null) return;
            foreach (MethodInfo method in obj.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                ParameterInfo[] parameters = method.GetParameters();
                if (method.ReturnType != typeof(void) || parameters.Length != 1 || parameters[0].ParameterType != typeof(object))
                    continue;
                foreach (BLCommandAttribute attribute in method.GetCustomAttributes<BLCommandAttribute>())
                {
                    var handler = (Action<object>)Delegate.CreateDelegate(typeof(Action<object>), obj, method);
                    lock (commands)
                    {
                        if (!commands.TryGetValue(attribute.Name, out BLCommand command))
                        {
                            command = new BLCommand(attribute.Name);
                            commands.Add(attribute.Name, command);
                        }
                        command.AddHandler(handler);
                    }
                }
            }
        }
    }
}
