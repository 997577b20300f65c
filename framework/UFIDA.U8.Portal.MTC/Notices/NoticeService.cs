/*
 * Reads, sends, deletes and marks read the notices in MTC_Notice through plain SqlClient commands.
 * Each public method opens its own connection with Open and closes it through using. GetMessages
 * turns the rows into NoticeMessage objects, Send inserts them, and Delete and MarkMessage share
 * Execute, which runs one ID-keyed statement per message. Login must be set before any call,
 * because it gives both the connection string and the receiver's user ID.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using SelsaRo.U8.Framework.Login.UI;
using UFIDA.U8.Portal.MTC.Common;

namespace UFIDA.U8.Portal.MTC.Notices
{
    /// <summary>
    /// The notices of the signed-in user, kept in the account database's table MTC_Notice (MTC_Notice.sql).
    /// </summary>
    public class NoticeService : IMessageService
    {
        /// <summary>
        /// The order here fixes the reader ordinals in GetMessages (0 to 9) and must match the
        /// VALUES list in Send.
        /// </summary>
        private const string Columns = "ID, MsgTypeID, Title, Content, Sender, Receiver, SendTime, Urgent, MessageSource, HasRead";

        public clsLogin Login { get; set; }

        private SqlConnection Open()
        {
            SqlConnection conn = new SqlConnection(MTCUtil.GetUFDataDBConnStr(Login));
            conn.Open();
            return conn;
        }

        public List<IMessage> GetMessages()
        {
            List<IMessage> messages = new List<IMessage>();
            using (SqlConnection conn = Open())
            {
                // Returns only the current user's notices, newest first.
                SqlCommand cmd = new SqlCommand("SELECT " + Columns + " FROM MTC_Notice WHERE Receiver=@Receiver ORDER BY SendTime DESC", conn);
                cmd.Parameters.AddWithValue("@Receiver", Login.GetLoginInfo().UserId);
                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        NoticeMessage msg = new NoticeMessage();
                        msg.ID = reader.GetString(0);
                        msg.TypeID = reader.GetString(1);
                        msg.Title = reader.GetString(2);
                        // Only Content and MessageSource are read as nullable, and a NULL becomes
                        // an empty string. A NULL in any other column makes GetString or its
                        // sibling readers throw.
                        msg.Content = reader.IsDBNull(3) ? "" : reader.GetString(3);
                        msg.Sender = reader.GetString(4);
                        msg.Receiver = reader.GetString(5);
                        msg.SendTime = reader.GetDateTime(6);
                        // Urgent is stored as the enum's integer value, the same value Send writes
                        // with its int cast.
                        msg.Urgent = (UrgentEnum)reader.GetInt32(7);
                        msg.MessageSource = reader.IsDBNull(8) ? "" : reader.GetString(8);
                        msg.HasRead = reader.GetBoolean(9);
                        messages.Add(msg);
                    }
                }
            }
            return messages;
        }

        /// <summary>Sends notices: one row per receiver.</summary>
        public void Send(List<NoticeMessage> notices)
        {
            // One connection serves all inserts, with no transaction around them. If one insert
            // fails, the rows inserted before it stay and the rest are not sent.
            using (SqlConnection conn = Open())
            {
                foreach (NoticeMessage msg in notices)
                {
                    SqlCommand cmd = new SqlCommand("INSERT INTO MTC_Notice (" + Columns + ") VALUES "
                        + "(@ID, @MsgTypeID, @Title, @Content, @Sender, @Receiver, @SendTime, @Urgent, @MessageSource, @HasRead)", conn);
                    cmd.Parameters.AddWithValue("@ID", msg.ID);
                    cmd.Parameters.AddWithValue("@MsgTypeID", msg.TypeID);
                    cmd.Parameters.AddWithValue("@Title", msg.Title);
                    // A null Content or MessageSource is stored as an empty string, which
                    // GetMessages then reads back as-is.
                    cmd.Parameters.AddWithValue("@Content", msg.Content ?? "");
                    cmd.Parameters.AddWithValue("@Sender", msg.Sender);
                    cmd.Parameters.AddWithValue("@Receiver", msg.Receiver);
                    cmd.Parameters.AddWithValue("@SendTime", msg.SendTime);
                    cmd.Parameters.AddWithValue("@Urgent", (int)msg.Urgent);
                    cmd.Parameters.AddWithValue("@MessageSource", msg.MessageSource ?? "");
                    cmd.Parameters.AddWithValue("@HasRead", msg.HasRead);
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Delete(IMessage[] messages)
        {
            // Rows are matched by ID only, not by receiver.
            Execute("DELETE FROM MTC_Notice WHERE ID=@ID", messages);
        }

        public void MarkMessage(IMessage message)
        {
            // Marking sets HasRead for this ID and never clears it.
            Execute("UPDATE MTC_Notice SET HasRead=1 WHERE ID=@ID", new IMessage[] { message });
        }

        private void Execute(string sql, IMessage[] messages)
        {
            using (SqlConnection conn = Open())
            {
                foreach (IMessage msg in messages)
                {
                    SqlCommand cmd = new SqlCommand(sql, conn);
                    cmd.Parameters.AddWithValue("@ID", msg.ID);
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
