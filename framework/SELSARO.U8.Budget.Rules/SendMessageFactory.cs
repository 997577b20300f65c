// The workflow message senders of the budget rules (part 098, SELSARO.U8.Budget.Rules), missing from
// the part; written from their caller in the workflow rules: the event of a workflow object (its entity
// XML) is posted to the message center.
using System;
using System.Security;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using UFIDA.U8.Pub.MessageCenter;

namespace SELSARO.U8.Budget.Rules
{
	public interface ISendMessage
	{
		void SendEvent(string entityXml);
	}

	public class SendMessageFactory
	{
		/// <summary>
		/// 工作流对象(BGEnum.WorkFlowObject 的名称)的消息发送者
		/// </summary>
		public static ISendMessage GetInstance(string objectName)
		{
			if (!Enum.IsDefined(typeof(BGEnum.WorkFlowObject), objectName))
				throw new AppException("WorkFlow.NoMessageSender", objectName);
			return new WorkFlowMessageSender(objectName);
		}

		private class WorkFlowMessageSender : ISendMessage
		{
			private readonly string mObjectName;

			public WorkFlowMessageSender(string objectName)
			{
				mObjectName = objectName;
			}

			public void SendEvent(string entityXml)
			{
				new MessageClient().PostMessage(MsgType.mtSMS, "<WorkFlowEvent Object=\"" + SecurityElement.Escape(mObjectName) + "\" />", entityXml);
			}
		}
	}
}
