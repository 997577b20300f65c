using System;

namespace SelsaRo.U8.Framework.BE
{
    /// <summary>
    /// Marks a collection method, taking (BusinessRowItem, ItemChangeEventArgs), as the handler
    /// of an event type, such as an element being removed.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true, Inherited = true)]
    public class EventHandlerAttribute : Attribute
    {
        private readonly ItemChangeEventArgs.EventTypes eventType;

        public EventHandlerAttribute(ItemChangeEventArgs.EventTypes eventType)
        {
            this.eventType = eventType;
        }

        public ItemChangeEventArgs.EventTypes EventType { get { return eventType; } }
    }
}
