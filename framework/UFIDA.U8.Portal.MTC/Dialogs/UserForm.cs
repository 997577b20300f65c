/*
 * Lists the users of the UA_User table, ordered by id, as a checked list, opening on the database
 * that UFDBConnStr names. The users whose ids appear in UserIDs start checked. On OK, UserIDs is
 * replaced by the checked ids joined with ';'. The caller sets UserIDs and UFDBConnStr after
 * construction; both are read only when the form loads.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using UFIDA.U8.Portal.MTC.Resources;

namespace UFIDA.U8.Portal.MTC.Dialogs
{
    /// <summary>
    /// Chooses users (UA_User of the database UFDBConnStr names); UserIDs holds the chosen ids, separated by ';'.
    /// </summary>
    public class UserForm : Form
    {
        private readonly CheckedListBox _users = new CheckedListBox();

        public UserForm()
        {
            Text = "用户";
            ClientSize = new System.Drawing.Size(300, 320);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            // Starts empty so the Split on load works when the caller sets nothing. A null would
            // throw there.
            UserIDs = "";
            _users.SetBounds(8, 8, 284, 266);
            _users.CheckOnClick = true;
            Controls.Add(_users);
            DialogUtil.AddButtons(this, btnOk_Click);
            Load += UserForm_Load;
        }

        public string UserIDs { get; set; }

        public string UFDBConnStr { get; set; }

        private void UserForm_Load(object sender, EventArgs e)
        {
            // Ids are compared trimmed and in lower case, so " Demo ; 001" checks the users "demo"
            // and "001".
            List<string> chosen = new List<string>();
            foreach (string userID in UserIDs.Split(';'))
                chosen.Add(userID.Trim().ToLower());
            try
            {
                // A bad connection string or query error is shown in a message box and leaves the
                // list empty or partly filled.
                using (SqlConnection conn = new SqlConnection(UFDBConnStr))
                {
                    conn.Open();
                    SqlCommand cmd = new SqlCommand("SELECT cUser_Id, cUser_Name FROM UA_User ORDER BY cUser_Id", conn);
                    using (SqlDataReader reader = cmd.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            string userID = reader.GetString(0);
                            // The second argument sets the item's checked state from the preset
                            // ids.
                            _users.Items.Add(new UserItem(userID, reader.GetString(1)), chosen.Contains(userID.Trim().ToLower()));
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, MessageBoxTitles.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            List<string> userIDs = new List<string>();
            // CheckedItems keeps list order, so the result is ordered by id. Preset ids with no
            // matching user are dropped.
            foreach (UserItem item in _users.CheckedItems)
                userIDs.Add(item.UserID);
            // With nothing checked this gives "".
            UserIDs = string.Join(";", userIDs.ToArray());
            DialogResult = DialogResult.OK;
        }

        private class UserItem
        {
            public UserItem(string userID, string userName)
            {
                UserID = userID;
                UserName = userName;
            }

            public string UserID { get; private set; }
            public string UserName { get; private set; }

            /// <summary>
            /// The list box shows this text, for example "001 Name".
            /// </summary>
            public override string ToString()
            {
                return UserID + " " + UserName;
            }
        }
    }
}
