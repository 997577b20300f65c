/*
 * Keeps the grid commands of one object in a dictionary keyed by property name, filled inside the
 * assembly and read through the indexer.
 */
using System.Collections.Generic;

namespace UFIDA.U8.UAP.Attributes
{
    /// <summary>The property commands of one object by property name; an unknown name gives null.</summary>
    public class PropertyCommands
    {
        private Dictionary<string, PropertyCommand> _commands = new Dictionary<string, PropertyCommand>();

        public PropertyCommand this[string name]
        {
            get
            {
                PropertyCommand command;
                _commands.TryGetValue(name, out command);
                return command;
            }
        }

        public int Count
        {
            get { return _commands.Count; }
        }

        internal void Add(PropertyCommand command)
        {
            // Assigning by key lets a later command with the same name replace the earlier one
            // instead of throwing.
            _commands[command.Name] = command;
        }
    }
}
