/*
 * Groups messages under one error name: the constructor stores the first message, further ones go
 * into the Messages list, and ToString joins them.
 */
using System.Collections;

namespace SelsaRo.U8.Framework.UIProcess
{
    /// <summary>One error of a TaskResult: its name and the messages under it.</summary>
    public class Error
    {
        private readonly string name;
        private readonly ArrayList messages = new ArrayList();

        public Error(string name, object message)
        {
            this.name = name;
            messages.Add(message);
        }

        public string Name
        {
            get { return name; }
        }

        public ArrayList Messages
        {
            get { return messages; }
        }

        public override string ToString()
        {
            // For name Qty with messages "empty" and "negative", this gives "Qty: empty;
            // negative".
            return name + ": " + string.Join("; ", (object[])messages.ToArray());
        }
    }
}
