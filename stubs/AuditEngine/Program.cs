// Stand-in for the workflow engine, the host that runs a voucher's audit plug-in (IAuditPlugin) when
// a step of its approval flow is agreed, disagreed, rejected or undone. It does the engine's part
// only: signs in through the sign-in stand-in (settings in AuditEngine.exe.config), loads the plug-in
// class the flow names from its assembly, hands it the voucher's key set and the action as the
// engine's key set XML with the caller's context, and prints what the plug-in answers.
// Arguments: plug-in assembly, plug-in class, "do" or "undo", the action (agree, disagree, reject),
// then the voucher's keys as name=value (VoucherType, VoucherCode, VoucherId, Ufts).
using System;
using System.Reflection;
using System.Text;
using System.Xml;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Audit.Interface;

namespace AuditEngine
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length < 4 || (args[2] != "do" && args[2] != "undo"))
            {
                Console.Error.WriteLine("usage: AuditEngine <plug-in assembly> <plug-in class> <do|undo> <action> [name=value ...]");
                return 2;
            }
            clsLogin login = new clsLogin();
            if (!login.login("WF"))
            {
                Console.Error.WriteLine("sign-in failed: " + login.ErrDescript);
                return 1;
            }
            IAuditPlugin plugin = (IAuditPlugin)Assembly.Load(args[0]).CreateInstance(args[1], false,
                BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, null, null, null);
            if (plugin == null)
            {
                Console.Error.WriteLine("no plug-in " + args[1] + " in " + args[0]);
                return 1;
            }
            string[] keys = new string[args.Length - 4];
            Array.Copy(args, 4, keys, 0, keys.Length);
            string keySet = KeySet(keys);
            string action = KeySet(new string[] { "Action=" + args[3] });
            string bizData = string.Empty;
            string errMsg = string.Empty;
            bool done;
            try
            {
                done = args[2] == "do"
                    ? plugin.DoAudition(ref keySet, action, ref bizData, ClientUserContext.Instance.Context, ref errMsg)
                    : plugin.UndoAudition(ref keySet, action, ref bizData, ClientUserContext.Instance.Context, ref errMsg);
            }
            catch (Exception e)
            {
                // a plug-in that throws has not handled the step: the engine reports the exception as its error
                done = false;
                errMsg = e.GetType().FullName + ": " + e.Message;
            }
            Console.WriteLine("== " + args[2] + " " + args[3] + ": " + (done ? "handled" : "not handled"));
            if (bizData.Length > 0) Console.WriteLine("bizdata = " + bizData);
            if (errMsg.Length > 0) Console.WriteLine("error = " + errMsg);
            return done ? 0 : 1;
        }

        /// <summary>The engine's key set XML: one Key element with name and value for each name=value.</summary>
        private static string KeySet(string[] pairs)
        {
            StringBuilder xml = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                writer.WriteStartElement("KeySet");
                foreach (string pair in pairs)
                {
                    int eq = pair.IndexOf('=');
                    writer.WriteStartElement("Key");
                    writer.WriteAttributeString("name", eq < 0 ? pair : pair.Substring(0, eq));
                    writer.WriteAttributeString("value", eq < 0 ? string.Empty : pair.Substring(eq + 1));
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            }
            return xml.ToString();
        }
    }
}
