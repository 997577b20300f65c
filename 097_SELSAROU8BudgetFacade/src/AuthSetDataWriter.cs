/*
 * Fills a cell sheet with authority assignments. Row 0 holds column headers and each later row
 * holds one AuthData entry. The constructor only stores the lookup tables, and the DO override
 * reads them. Up to four relation-key columns on the left show each entry's objects by display
 * name. The remaining columns are check boxes, ticked from each entry's Auths flag string. For
 * rows whose first key is "Form", the twelve columns after the key columns then get a per-column
 * input mode, and some are zeroed according to the form's type.
 */
using System;
using System.Collections;

using CELL50LibU;

using SELSARO.U8.Budget.BO;

using SELSARO.U8.Budget.SystemFramework.Utility;

namespace SELSARO.U8.Budget.Facade
{
    internal class AuthSetDataWriter : CellOperator
    {
        /// <summary>
        /// Supplies RelAuthKey1 to RelAuthKey4, which become the notes of header columns 1 to 4.
        /// Its Count is the number of leading key columns before the check-box columns start.
        /// </summary>
        private AuthRelation relAuth;

        /// <summary>
        /// Maps a column number to a string of the form code'name. The part before the apostrophe
        /// becomes the header note and is what granted codes are matched against; the part after it
        /// is the header text, so "A01'Read" gives note A01 and text Read.
        /// </summary>
        private Hashtable cellNameHt;
        private Hashtable ht;
        /// <summary>
        /// Maps a relation key to a Hashtable from object code to display name. It must hold a
        /// table for every non-empty key used in authDatas, and that table must have an entry for
        /// the row's code.
        /// </summary>
        private Hashtable keyHt;
        private AuthDataCollection authDatas;
        /// <summary>
        /// Position i of this list names the authority whose flag sits at position i of each
        /// entry's Auths string.
        /// </summary>
        private ArrayList authCodes;
        private FormCollection forms;

        public AuthSetDataWriter(AuthRelation relAuth, Hashtable cellNameHt, Hashtable ht, Hashtable keyHt, AuthDataCollection authDatas, ArrayList authCodes, FormCollection forms)
        {

            this.relAuth = relAuth;
            this.cellNameHt = cellNameHt;
            this.ht = ht;
            this.keyHt = keyHt;
            this.authDatas = authDatas;
            this.authCodes = authCodes;
            this.forms = forms;
        }

        protected override void DO(CELL50LibU.CellClass cell)
        {
            // One column per cellNameHt entry plus one, and one row per entry plus the header row
            // 0.
            cell.SetCols(cellNameHt.Count + 1, 0);
            cell.SetRows(authDatas.Count + 1, 0);

            if (relAuth.RelAuthKey1 != "")
                cell.SetCellNote(1, 0, 0, relAuth.RelAuthKey1);
            if (relAuth.RelAuthKey2 != "")
                cell.SetCellNote(2, 0, 0, relAuth.RelAuthKey2);
            if (relAuth.RelAuthKey3 != "")
                cell.SetCellNote(3, 0, 0, relAuth.RelAuthKey3);
            if (relAuth.RelAuthKey4 != "")
                cell.SetCellNote(4, 0, 0, relAuth.RelAuthKey4);

            string[] codenames;
            foreach (int keyOrder in cellNameHt.Keys)
            {
                codenames = cellNameHt[keyOrder].ToString().Split("'".ToCharArray());
                cell.SetCellNote(keyOrder, 0, 0, codenames[0]);
                cell.S(keyOrder, 0, 0, codenames[1]);
            }

            Hashtable hash = null;
            string objkey = null;
            string auths = "";
            Hashtable hashAuth;
            int j = 1;
            foreach (AuthData data in authDatas.Values)
            {
                //遍历出东东
                objkey = data.AuthKey1;
                string authname1 = data.AuthCode1;
                string authkey2 = data.AuthKey2;
                string authname2 = data.AuthCode2;
                string authkey3 = data.AuthKey3;
                string authname3 = data.AuthCode3;
                string authkey4 = data.AuthKey4;
                string authname4 = data.AuthCode4;
                if (objkey != "")
                {
                    // Each non-empty key writes the code as the cell note and the display name
                    // looked up through keyHt as the visible text; an empty key leaves that column
                    // untouched.
                    cell.SetCellInput(1, j, 0, 5);
                    hash = (Hashtable)keyHt[objkey];
                    cell.S(1, j, 0, hash[authname1].ToString());
                    cell.SetCellNote(1, j, 0, authname1);
                }
                if (authkey2 != "")
                {
                    cell.SetCellInput(2, j, 0, 5);
                    hash = (Hashtable)keyHt[authkey2];
                    cell.S(2, j, 0, hash[authname2].ToString());
                    cell.SetCellNote(2, j, 0, authname2);
                }
                if (authkey3 != "")
                {
                    cell.SetCellInput(3, j, 0, 5);
                    hash = (Hashtable)keyHt[authkey3];
                    cell.S(3, j, 0, hash[authname3].ToString());
                    cell.SetCellNote(3, j, 0, authname3);
                }
                if (authkey4 != "")
                {
                    cell.SetCellInput(4, j, 0, 5);
                    hash = (Hashtable)keyHt[authkey4];
                    cell.S(4, j, 0, hash[authname4].ToString());
                    cell.SetCellNote(4, j, 0, authname4);
                }
                //填写权限关系
                auths = data.Auths;
                //已经存在的权限集合
                hashAuth = new Hashtable();
                // Collects the codes granted to this entry: a '1' at position i grants
                // authCodes[i], and any other character grants nothing. Example: Auths "101" with
                // authCodes [A, B, C] gives {A, C}. Auths must not be longer than authCodes, and a
                // code listed twice at granted positions makes Add throw.
                for (int i = 0; i < auths.Length; i++)
                {
                    string tmp = auths[i].ToString();
                    if (tmp == "1")
                    {
                        string key = authCodes[i].ToString();
                        hashAuth.Add(key, "");
                    }
                }
                // Turns the columns from relAuth.Count + 1 up to cellNameHt.Count + 1 into check
                // boxes. A box gets the value 1 when its header note in row 0 is one of the
                // granted codes.
                for (int m = relAuth.Count + 1; m <= cellNameHt.Count + 1; m++)
                {
                    cell.SetCheckCell(m, j, 0, "", 1);//设置复选框
                    string key = cell.GetCellNote(m, 0, 0);
                    if (hashAuth.Contains(key))
                        cell.D(m, j, 0, (double)1);
                }
                
                // Runs after the check boxes are filled, so the zeros written here override any
                // grant ticked above. ipos is relAuth.Count, so ipos + 1 to ipos + 12 are the
                // columns right after the key columns, the same start the check-box loop uses.
                if (objkey == "Form")
                {
                    string type = forms[authname1].Type.ToString().ToLower();
                    int ipos = relAuth.Count;
                    // The type is compared in lower case. Aim forms keep columns 1 to 7 in input
                    // mode 1, and columns 8 to 12 are zeroed and given mode 5, the mode the key
                    // columns use.
                    if (type == "aim")
                    {//目标表要特殊处理
                        for (int pos = 1; pos <= 7; pos++)
                        {
                            cell.SetCellInput(ipos + pos, j, 0, 1);
                        }
                        for (int pos = 8; pos <= 12; pos++)
                        {
                            cell.D(ipos + pos, j, 0, (double)0);
                            cell.SetCellInput(ipos + pos, j, 0, 5);
                        }
                    }
                    else if (type.ToLower().IndexOf("query") > -1 ||
                            type.ToLower().IndexOf("analysis") > -1 ||
                            type.ToLower().IndexOf("synanalysis") > -1)
                    {//查询统计表要特殊处理
                        cell.SetCellInput(ipos + 1, j, 0, 1);
                        for (int pos = 2; pos <= 12; pos++)
                        {
                            cell.D(ipos + pos, j, 0, (double)0);
                            cell.SetCellInput(ipos + pos, j, 0, 5);
                        }
                    }
                    else
                    {
                        // List forms zero column 5 and columns 8 to 12; every other form keeps all
                        // twelve columns in mode 1.
                        if (forms[authname1].IsListForm)
                        {
                            for (int pos = 1; pos <= 4; pos++)
                            {
                                cell.SetCellInput(ipos + pos, j, 0, 1);
                            }
                            for (int pos = 6; pos <= 7; pos++)
                            {
                                cell.SetCellInput(ipos + pos, j, 0, 1);
                            }
                            cell.D(ipos + 5, j, 0, (double)0);
                            cell.SetCellInput(ipos + 5, j, 0, 5);
                            for (int pos = 8; pos <= 12; pos++)
                            {
                                cell.D(ipos + pos, j, 0, (double)0);
                                cell.SetCellInput(ipos + pos, j, 0, 5);
                            }
                        }
                        else
                        {
                            for (int pos = 1; pos <= 12; pos++)
                            {
                                cell.SetCellInput(ipos + pos, j, 0, 1);
                            }
                        }
                    }
                }
                j++;
            }
        }
    }
}
