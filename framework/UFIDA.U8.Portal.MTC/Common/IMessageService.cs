using System.Collections.Generic;
using SelsaRo.U8.Framework.Login.UI;

namespace UFIDA.U8.Portal.MTC.Common
{
    /// <summary>
    /// Where a handler keeps its messages: the signed-in user's messages, deleting and marking them read.
    /// </summary>
    public interface IMessageService
    {
        clsLogin Login { get; set; }

        List<IMessage> GetMessages();

        void Delete(IMessage[] messages);

        void MarkMessage(IMessage message);
    }
}
