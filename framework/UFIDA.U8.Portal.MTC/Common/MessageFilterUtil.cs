/*
 * Turns a handler's messages into a bindable DataView for the message list. MessagesToDataView
 * builds one column per display set, plus UrgentValue, HasRead and the message object, and skips
 * the messages that fail Match. It fills each cell through GetValue by property name. Match folds
 * the enabled filter conditions from left to right, and each condition's relation decides how it
 * joins the next. The per-condition Match reads item.Value as a type that depends on the property
 * name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;

namespace UFIDA.U8.Portal.MTC.Common
{
    public class MessageFilterUtil
    {
        /// <summary>The column that holds the message itself.</summary>
        public const string MessageColumn = "Message";

        /// <summary>
        /// The messages that pass the filters, as rows with a column per display set, UrgentValue, HasRead and the
        /// message itself.
        /// </summary>
        public static DataView MessagesToDataView(List<IMessage> msgs, List<MessageDisplaySet> sets, List<MsgFilterItem> filters)
        {
            DataTable table = new DataTable("Messages");
            foreach (MessageDisplaySet set in sets)
            {
                // Display sets may repeat a property, and adding a second column of the same name
                // would throw, so each column is added once. SendTime is typed DateTime so the
                // view sorts it by time, not as text.
                if (!table.Columns.Contains(set.PropertyName))
                    table.Columns.Add(set.PropertyName, set.PropertyName == "SendTime" ? typeof(DateTime) : typeof(string));
            }
            // Added even when no display set names them, so every row carries the urgency as the
            // enum and the read state.
            if (!table.Columns.Contains("UrgentValue"))
                table.Columns.Add("UrgentValue", typeof(UrgentEnum));
            if (!table.Columns.Contains("HasRead"))
                table.Columns.Add("HasRead", typeof(bool));
            // Holds the message object itself, which MTCUtil.GetMessage reads back from a row.
            table.Columns.Add(MessageColumn, typeof(object));

            foreach (IMessage msg in msgs)
            {
                if (!Match(msg, filters))
                    continue;
                DataRow row = table.NewRow();
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ColumnName != MessageColumn)
                        row[column] = GetValue(msg, column.ColumnName) ?? DBNull.Value;
                }
                row[MessageColumn] = msg;
                table.Rows.Add(row);
            }
            // Rows were already filtered one by one, so the default view is returned with no sort
            // or row filter.
            return table.DefaultView;
        }

        private static object GetValue(IMessage msg, string propertyName)
        {
            switch (propertyName)
            {
                case "ID": return msg.ID;
                case "MsgTypeID": return msg.TypeID;
                case "Title": return msg.Title;
                case "Content": return msg.Content;
                case "Sender": return msg.Sender;
                case "SendTime": return msg.SendTime;
                // Urgent gives the enum's name as text for display, while UrgentValue keeps the
                // enum itself.
                case "Urgent": return msg.Urgent.ToString();
                case "UrgentValue": return msg.Urgent;
                case "MessageSource": return msg.MessageSource;
                case "HasRead": return msg.HasRead;
                default: return null;
            }
        }

        /// <summary>
        /// Whether a message passes the enabled filters, taken in order: each condition joins the next one by its
        /// relation (OR, else AND).
        /// </summary>
        public static bool Match(IMessage msg, List<MsgFilterItem> filters)
        {
            // With no enabled filters the result stays true, so every message passes.
            bool result = true;
            MsgFilterItem previous = null;
            foreach (MsgFilterItem item in filters)
            {
                // Disabled items are skipped and never become previous, so their relation is never
                // used.
                if (!item.Enable)
                    continue;
                bool match = Match(msg, item);
                // The previous enabled item's relation decides the join, and there is no
                // precedence. For example, A(OR), B(AND), C gives (A || B) && C, while A(AND),
                // B(OR), C gives (A && B) || C. The last item's relation is never read.
                if (previous == null)
                    result = match;
                else if (previous.Relation == FilterRelationEnum.OR)
                    result = result || match;
                else
                    result = result && match;
                previous = item;
            }
            return result;
        }

        private static bool Match(IMessage msg, MsgFilterItem item)
        {
            switch (item.PropertyName)
            {
                case "Urgent":
                    // A value that is not an UrgentEnum matches no message.
                    return item.Value is UrgentEnum && msg.Urgent == (UrgentEnum)item.Value;
                case "MsgTypeID":
                    bool isType = false;
                    // A type matches only when both its MsgTypeID and its HandlerName equal the
                    // message's.
                    foreach (MsgTypeCfgItem type in (List<MsgTypeCfgItem>)item.Value)
                        isType |= type.MsgTypeID == msg.TypeID && type.HandlerName == msg.HandlerName;
                    return InSet(isType, item.Operate);
                case "MessageSource":
                    // A null source is looked up as the empty string.
                    return InSet(((Dictionary<string, string>)item.Value).ContainsKey(msg.MessageSource ?? ""), item.Operate);
                case "Sender":
                    bool isSender = false;
                    foreach (string userID in (List<string>)item.Value)
                        isSender |= string.Equals(userID.Trim(), (msg.Sender ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
                    return InSet(isSender, item.Operate);
                case "SendTime":
                    IDictionary range = (IDictionary)item.Value;
                    // Either bound may be missing, and both count whole days. A StartTime of day D
                    // at 14:00 admits messages from D at 00:00, and an EndTime on day E admits
                    // everything before E+1 at 00:00.
                    return (!range.Contains("StartTime") || msg.SendTime >= ((DateTime)range["StartTime"]).Date)
                        && (!range.Contains("EndTime") || msg.SendTime < ((DateTime)range["EndTime"]).Date.AddDays(1));
                case "State":
                    return msg.HasRead == (bool)item.Value;
                case "Title":
                    string text = (string)item.Value;
                    string title = msg.Title ?? "";
                    // FitToNumber means an exact, case-sensitive title match; any other operate is
                    // a case-insensitive contains.
                    return item.Operate == FilterOperateEnum.FitToNumber ? title == text : title.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
                default:
                    // A condition on any other property passes every message.
                    return true;
            }
        }

        private static bool InSet(bool found, FilterOperateEnum operate)
        {
            // Only NotContains inverts the result; Contains and every other operate keep it.
            return operate == FilterOperateEnum.NotContains ? !found : found;
        }
    }
}
