using System;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// A message of the message center, as its handler (HandlerName) delivers it.
    /// </summary>
    public interface IMessage
    {
        string ID { get; }

        /// <summary>The message type, as the navigation nodes name it (MsgTypeID).</summary>
        string TypeID { get; }

        string Title { get; }
        string Content { get; }
        string Sender { get; }
        DateTime SendTime { get; }
        UrgentEnum Urgent { get; }

        /// <summary>The sub-system the message comes from.</summary>
        string MessageSource { get; }

        string HandlerName { get; }
        bool HasRead { get; set; }

        /// <summary>Whether opening the message runs its handler (the preview's process button).</summary>
        bool NeedProcess { get; }

        /// <summary>Whether the message can be marked read.</summary>
        bool SupportUpdate { get; }

        bool SupportDelete { get; }
    }
}
