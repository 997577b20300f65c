/*
 * Looks up a handler name under /MTC/Handlers/Handler in MTCConfig.xml and creates, through
 * reflection, the type named by its service or handler attribute. Each call gives a new instance,
 * which receives the factory's Login.
 */
using System;
using System.Xml;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.MessageHandlers
{
    /// <summary>
    /// Creates the message service and the handler of a handler name, as MTCConfig.xml registers them
    /// (Handlers/Handler name, service, handler: type names), and hands them the portal's login.
    /// </summary>
    public class MessageHandlerFactory
    {
        /// <summary>
        /// One shared factory; Login must be set on it before services or handlers are created.
        /// </summary>
        private static readonly MessageHandlerFactory _instance = new MessageHandlerFactory();

        public static MessageHandlerFactory Instance
        {
            get { return _instance; }
        }

        public clsLogin Login { get; set; }

        public IMessageService CreateServiceInstance(string handlerName)
        {
            // Throws InvalidCastException when the configured type does not implement
            // IMessageService.
            IMessageService service = (IMessageService)Create(handlerName, "service");
            service.Login = Login;
            return service;
        }

        public IMessageHandler CreateHandlerInstance(string handlerName)
        {
            IMessageHandler handler = (IMessageHandler)Create(handlerName, "handler");
            handler.Login = Login;
            return handler;
        }

        private static object Create(string handlerName, string kind)
        {
            XmlElement handler = (XmlElement)MTCConfig.Load().SelectSingleNode(
                string.Format("/MTC/Handlers/Handler[@name='{0}']", handlerName.Replace("'", "")));
            // A missing element or an empty attribute gives an ArgumentException naming the kind
            // and handler.
            if (handler == null || handler.GetAttribute(kind) == "")
                throw new ArgumentException(string.Format("No message {0} is registered for '{1}'.", kind, handlerName));
            // Type.GetType with true throws when the type name cannot be resolved. A name without
            // its assembly is looked up only in the calling assembly and the core library.
            return Activator.CreateInstance(Type.GetType(handler.GetAttribute(kind), true));
        }
    }
}
