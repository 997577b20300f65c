/*
 * Runs a file-driven import. For each menu entry in a strategy XML, it turns a text, CSV or
 * spreadsheet file into interface XML documents, usually splits them into one-record documents,
 * sends each one to EaiImport.ImportToDB, and writes a SQLite log row plus a log copy of the
 * source file. transimport is the entry point: parseXml reads the strategy, and InitIData picks
 * the converter and hooks its progress events to the progress form. AdjustReturnStr,
 * GetLogArrayLength, GetSubItemCount and GetSucceedImportCount then match the returned item
 * results to the sent records for the log. transimport sets m_proctype and NowDocNum before
 * conversion runs, because the progress handlers read both to build the caption.
 */
namespace SelsaRo.U8.Framework.QuickImport
{
    using System;
    using System.Collections;
    using Mono.Data.Sqlite;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;

    public class DataImport
    {
        private const double COEEFF = 0.5;
        /// <summary>
        /// Progress window created once and reused for every entry; each exit path of transimport
        /// calls ClosePro on it.
        /// </summary>
        private FormProgress fpBar;
        /// <summary>
        /// One-based index of the menu entry now being processed, reset to 0 at the start of each
        /// transimport call and passed to the progress form by InitialProgressBar.
        /// </summary>
        private int NowDocNum;
        /// <summary>
        /// Operation code from the strategy's type attribute; writelog maps "1" to add, "2" to
        /// edit, "3" to delete and "4" to empty.
        /// </summary>
        private string m_proctype;
        /// <summary>
        /// Converter for the current entry, replaced by InitIData for every entry; writelog also
        /// calls its logWrite, so it must be set before any log is written.
        /// </summary>
        private IDataImport datatoxml;
        private EaiImport eaiimport;

        public DataImport()
        {
            this.fpBar = new FormProgress();
            this.eaiimport = new EaiImport();
        }

        /// <summary>
        /// The extension is compared case-insensitively: ".txt" or ".csv" selects TxtToXml, and any
        /// other value, including an empty extension, selects ExcelToXml. Both progress handlers
        /// are subscribed to the new converter, so conversion progress flows into fpBar.
        /// </summary>
        private void InitIData(string filetype)
        {
            if ((string.Compare(filetype, ".txt", true) == 0) || (string.Compare(filetype, ".csv", true) == 0))
            {
                this.datatoxml = new TxtToXml();
            }
            else
            {
                this.datatoxml = new ExcelToXml();
            }
            this.datatoxml.InitSetup += new InitialRows(this.InitialProgressBar);
            this.datatoxml.ValueSet += new SetValue(this.SetProgressBar);
        }

        /// <summary>
        /// Returns false when the strategy fails to parse, converted XML is invalid, a document is
        /// blank or malformed, the user declines to continue, or any exception reaches the outer
        /// catch. Returns true only if every entry's counts matched, with the unit entries exempt.
        /// querytoken is assigned before parsing, so the caller receives it even on failure.
        /// </summary>
        public bool transimport(string xml, U8Login.clsLogin u8login, ref string querytoken, Form mainwnd)
        {
            this.fpBar.Owner = mainwnd;
            // Time parts are concatenated without padding or separators; the resulting text is
            // both the out token and the token column of every log row in this run.
            string[] strArray = new string[] { DateTime.Now.Year.ToString(), DateTime.Now.Month.ToString(), DateTime.Now.Day.ToString(), DateTime.Now.Hour.ToString(), DateTime.Now.Minute.ToString(), DateTime.Now.Second.ToString(), DateTime.Now.Millisecond.ToString() };
            string str = string.Concat(strArray);
            querytoken = str;
            string proctype = "";
            string logpath = "";
            string altertype = "";
            XmlNodeList nodelist = null;
            // parseXml is called outside the try block, so an exception it throws, such as a
            // missing attribute, propagates to the caller instead of showing the error box below.
            if (!parseXml(xml, out proctype, out logpath, out altertype, out nodelist))
            {
                return false;
            }
            this.m_proctype = proctype;
            try
            {
                bool result = true;
                bool warningflag = false;
                int count = 0;
                int scount = 0;
                this.NowDocNum = 0;
                this.fpBar.Show();
                foreach (XmlNode node in nodelist)
                {
                    // Init is given the total number of menu entries while NowDocNum advances by
                    // one each iteration.
                    this.fpBar.Init(nodelist.Count);

                    this.NowDocNum = this.NowDocNum + 1;
                    // A missing id, name or filename attribute raises an exception that the outer
                    // catch reports as an import error, which ends the whole run.
                    string InfoName = node.Attributes["id"].InnerText;
                    string docname = node.Attributes["name"].InnerText;
                    string filename = node.Attributes["filename"].InnerText;
                    string filetype = Path.GetExtension(filename);
                    this.InitIData(filetype);
                    // Runs at most two passes. Most entries break after the first pass.
                    // "unitgroup" is followed by a second pass as "unit", and "unitdocument" by a
                    // second pass as "unitaccount", each re-running transform with the new id on
                    // the same file.
                    for (int times = 0; times < 2; times++)
                    {
                        string[] rxmlstr;
                        string[] xmldata = this.datatoxml.transform(InfoName, filename, proctype);
                        // An empty source is not a failure: the bar is closed, a log row with a
                        // single "no data" reason and zero counts is written, and processing moves
                        // on to the next entry.
                        if (this.datatoxml.ArchIsEmpty)
                        {
                            this.fpBar.ClosePro();
                            string[,] reLogs = new string[,] { { "导入失败原因" }, { "没有数据" } };
                            this.writelog(reLogs, InfoName, logpath, u8login, filename, docname, 0, 0, str, proctype, null);
                            break;
                        }
                        if (!this.XmlIsValid(xmldata))
                        {
                            this.fpBar.ClosePro();
                            return false;
                        }
                        // The first converted document is saved, indented, to data.xml in the
                        // install folder, overwriting it on every pass.
                        XmlDocument xd = new XmlDocument();
                        xd.LoadXml(xmldata[0]);
                        XmlTextWriter writerx = new XmlTextWriter(MDIMain.g_InstallPath + @"\data.xml", null);
                        writerx.Formatting = Formatting.Indented;
                        xd.Save(writerx);
                        writerx.Close();

                        // For proctype "4" (empty), the converter's documents are sent as
                        // produced; every other type goes through ParseXmlOnebyOne, which may
                        // split them into one-record documents.
                        if (proctype != "4")
                        {
                            xmldata = this.ParseXmlOnebyOne(InfoName, xmldata);
                        }


                        int xmlCount = xmldata.Length;
                        rxmlstr = new string[xmlCount];
                       

                        if ((xmldata == null) || (xmldata.Length == 0))
                        {
                            break;
                        }
                        // Each document is parsed before it is sent, so malformed XML stops the
                        // run before ImportToDB sees it. A blank document also stops the run
                        // without any message.
                        for (int num = 0; num < xmldata.Length; num++)
                        {

                            if ((xmldata[num] == null) || (xmldata[num].Trim() == ""))
                            {
                                this.fpBar.ClosePro();
                                return false;
                            }
                            XmlDocument xmldoc = new XmlDocument();
                            try
                            {
                                xmldoc.LoadXml(xmldata[num]);
                            }
                            catch (XmlException e)
                            {
                                this.fpBar.ClosePro();
                                MessageBox.Show("数据转换后的xml格式错误：" + e.Message);
                                return false;
                            }
                            // Response slots stay aligned with xmldata by index; AdjustReturnStr
                            // and GetSucceedImportCount rely on rxmlstr[num] being the reply to
                            // xmldata[num].
                            rxmlstr[num] = this.eaiimport.ImportToDB(xmldata[num], u8login);
                            this.SetImportProgressBar(rxmlstr[num]);
                            // return.xml is rewritten for each document, so afterwards it holds
                            // only the last response.
                            StreamWriter streamWriter = new StreamWriter(MDIMain.g_InstallPath + "\\return.xml");
                            streamWriter.WriteLine(rxmlstr[num]);
                            streamWriter.Close();
                        }
                        try
                        {
                            // With more than one response, the item elements of responses 2..n are
                            // appended under the first response's root, copying only each item's
                            // name and attributes (no children or text), and the result is saved
                            // as returnAll.xml. Any failure here is swallowed, so this merge can
                            // never stop the import.
                            if (rxmlstr.Length > 1)
                            {
                                XmlDocument dxd = new XmlDocument();
                                XmlDocument dxd2 = new XmlDocument();
                                dxd.LoadXml(rxmlstr[0]);
                                for (int i = 1; i < rxmlstr.Length; i++)
                                {
                                    dxd2.LoadXml(rxmlstr[i]);
                                    XmlNodeList nodes = dxd2.SelectNodes("/ufinterface/item");
                                    for (int j = 0; j < nodes.Count; j++)
                                    {
                                        XmlElement ele = dxd.CreateElement(nodes[j].Name);
                                        for (int k = 0; k < nodes[j].Attributes.Count; k++)
                                        {
                                            XmlAttribute newatt = dxd.CreateAttribute(nodes[j].Attributes[k].Name);
                                            newatt.Value = nodes[j].Attributes[k].Value;
                                            ele.Attributes.Append(newatt);
                                        }
                                        dxd.DocumentElement.AppendChild(ele);
                                    }
                                }
                                dxd.Save(MDIMain.g_InstallPath + @"\returnAll.xml");
                            }
                        }
                        catch (Exception)
                        {
                        }

                        // Log reasons are built from the split documents and their responses, so
                        // each record in the log lines up with the item that answers it.
                        string[,] retuenstr = this.AdjustReturnStr(xmldata, rxmlstr);
                        this.GetSucceedImportCount(rxmlstr, out count, out scount);
                        this.writelog(retuenstr, InfoName, logpath, u8login, filename, docname, count, scount, str, proctype, rxmlstr);
                        // A count mismatch marks the run result false and raises the warning.
                        // "unitgroup" and "unitdocument" passes are exempt, although their second
                        // passes under the "unit" and "unitaccount" ids are checked.
                        if (((scount != count) && (InfoName != "unitgroup")) && (InfoName != "unitdocument"))
                        {
                            result = false;
                            warningflag = true;
                        }
                        // With alerttype "1" the user is asked whether to continue: Yes clears the
                        // warning and goes on, No closes the bar and returns false. With any other
                        // alerttype the run continues silently, but result stays false.
                        if (warningflag && (altertype == "1"))
                        {
                            string strAlert = "";
                            switch (proctype)
                            {
                                case "1":
                                    strAlert = "导入出错，是否继续";
                                    break;

                                case "2":
                                    strAlert = "导入出错，是否继续";
                                    break;

                                case "3":
                                    strAlert = "删除数据出错，是否继续";
                                    break;

                                case "4":
                                    strAlert = "清空数据出错，是否继续";
                                    break;
                            }
                            // The prompt text is the file name without its extension followed by
                            // the operation-specific message, and the entry's display name is the
                            // caption. An unknown proctype leaves the message part empty.
                            DialogResult result3 = MessageBox.Show(Path.GetFileNameWithoutExtension(filename) + strAlert, docname, MessageBoxButtons.YesNo);
                            if (result3 == DialogResult.Yes)
                            {
                                warningflag = false;
                            }
                            else
                            {
                                this.fpBar.ClosePro();
                                return false;
                            }
                        }
                        if (InfoName == "unitgroup")
                        {
                            InfoName = "unit";
                        }
                        else
                        {
                            if (!(InfoName == "unitdocument"))
                            {
                                break;
                            }
                            InfoName = "unitaccount";
                        }
                    }
                }
                this.fpBar.ClosePro();
                return result;
            }
            catch (Exception e)
            {
                this.fpBar.ClosePro();
                MessageBox.Show("数据导入错误：" + e.Message);
                return false;
            }
        }

        /// <summary>
        /// Static. Reads the strategy XML and returns false, after showing a message, when it fails
        /// to parse or lacks /data/import. On success the import node must carry type, logfilepath
        /// and alerttype attributes; a missing one makes InnerText throw from this method.
        /// </summary>
        public static bool parseXml(string xml, out string proctype, out string logpath, out string altertype, out XmlNodeList nodelist)
        {
            XmlDocument xd = new XmlDocument();
            try
            {
                xd.LoadXml(xml);
            }
            catch (XmlException)
            {
                MessageBox.Show("导入策略xml字符串格式错误");
                proctype = "";
                logpath = "";
                altertype = "";
                nodelist = null;
                return false;
            }
            XmlNode node = xd.SelectSingleNode("/data/import");
            if (node == null)
            {
                MessageBox.Show("导入策略xml字符串不含/data/import节点");
                proctype = "";
                logpath = "";
                altertype = "";
                nodelist = null;
                return false;
            }
            // Matches menu elements under class elements anywhere in the document. No match gives
            // an empty list, and transimport then processes nothing and returns true.
            nodelist = xd.SelectNodes("//class/menu");
            if (nodelist == null)
            {
                MessageBox.Show("导入策略xml字符串不含/data/menu节点");
                proctype = "";
                logpath = "";
                altertype = "";
                nodelist = null;
                return false;
            }
            proctype = node.Attributes["type"].InnerText;
            logpath = node.Attributes["logfilepath"].InnerText;
            altertype = node.Attributes["alerttype"].InnerText;
            return true;
        }

        /// <summary>
        /// Writes one log entry per pass. If the log folder is missing, it closes the connection
        /// and returns without copying or inserting anything. Otherwise it copies the source file
        /// into the folder, has the converter write the failure reasons and responses into that
        /// copy, and inserts a row that points to the copy.
        /// </summary>
        private void writelog(string[,] strLog, string id, string logpath, U8Login.clsLogin u8login, string filename, string name, int count, int scount, string token, string proctype, string[] rxmlstr)
        {
            SqliteConnection logmdb = MDIMain.OpenLog();

            // The copy's name is the entry id, the unpadded time digits and the source file's
            // extension, so the copy keeps the source format the converter can write into.
            string logfile = id + DateTime.Now.Year + DateTime.Now.Month + DateTime.Now.Day + DateTime.Now.Hour + DateTime.Now.Minute + DateTime.Now.Second + DateTime.Now.Millisecond + Path.GetExtension(filename);
            if (!Directory.Exists(logpath))
            {
                MessageBox.Show("指定的日志路径不存在，请进入方案设置中重新指定日志路径");
                logmdb.Close();
                return;
            }
            // logpath is joined to the file name by plain concatenation, so the configured path
            // must end with a directory separator or the copy lands beside the folder with a
            // prefixed name.
            string logfilepath = logpath + logfile;
            // The overwrite flag lets a copy replace an existing file of the same name.
            File.Copy(filename, logfilepath, true);
            this.datatoxml.logWrite(logfilepath, strLog, rxmlstr, id, proctype);

            // The login object is cast to the _clsLogin interface to read cUserName.
            string username = ((U8Login._clsLogin)u8login).cUserName;
            DateTime localDateTime = DateTime.Now;
            // Month and day are zero-padded so importtime is stored as yyyy-MM-dd, for example
            // month 3 and day 7 give "-03-07".
            string month = localDateTime.Month.ToString();
            if (month.Length == 1)
            {
                month = "0" + month;
            }
            localDateTime = DateTime.Now;
            string day = localDateTime.Day.ToString();
            if (day.Length == 1)
            {
                day = "0" + day;
            }
            string curdate = DateTime.Now.Year + "-" + month + "-" + day;
            string proctype1 = null;
            string deletetagstr = "0";
            // Delete and empty set DeleteTag to 1, add and edit to 0. An unrecognized code leaves
            // ImportType empty and DeleteTag 0.
            switch (proctype)
            {
                case "1":
                    proctype1 = "add";
                    deletetagstr = "0";
                    break;

                case "2":
                    proctype1 = "edit";
                    deletetagstr = "0";
                    break;

                case "3":
                    proctype1 = "delete";
                    deletetagstr = "1";
                    break;

                case "4":
                    proctype1 = "empty";
                    deletetagstr = "1";
                    break;
            }
            // The placeholders are bound by position, so the order of AddWithValue calls must
            // match this column list.
            string logsql = "insert into log(importtime,type,name,filename,succeeded,failed,username,token,ImportType,DeleteTag) values(?,?,?,?,?,?,?,?,?,?)";
            SqliteCommand logcommand = new SqliteCommand(logsql, logmdb);
            logcommand.Parameters.AddWithValue("@importtime", curdate);
            logcommand.Parameters.AddWithValue("@type", (object)id ?? "");
            logcommand.Parameters.AddWithValue("@name", (object)name ?? "");
            logcommand.Parameters.AddWithValue("@filename", logfilepath);
            logcommand.Parameters.AddWithValue("@succeeded", scount);
            // Failed is derived as total items minus scount, with both values coming from
            // GetSucceedImportCount.
            logcommand.Parameters.AddWithValue("@failed", count - scount);
            logcommand.Parameters.AddWithValue("@username", (object)username ?? "");
            logcommand.Parameters.AddWithValue("@token", (object)token ?? "");
            logcommand.Parameters.AddWithValue("@ImportType", (object)proctype1 ?? "");
            logcommand.Parameters.AddWithValue("@DeleteTag", int.Parse(deletetagstr));
            try
            {
                logcommand.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                MessageBox.Show("日志数据库操作错误:" + e.Message);
            }
            // The connection is closed after a failed insert too, because the SqliteException is
            // caught and only shown.
            logmdb.Close();
        }

        /// <summary>
        /// Handler for the converter's InitSetup event. It builds the caption from m_proctype, with
        /// add and edit sharing the importing text and an unknown code giving an empty caption, and
        /// starts the per-document bar at IntInitial with the current NowDocNum.
        /// </summary>
        private void InitialProgressBar(int IntInitial, string DocName)
        {
            string proctipstr = "";
            switch (this.m_proctype)
            {
                case "1":
                    proctipstr = "正在导入" + DocName + ",请稍候..........";
                    break;

                case "2":
                    proctipstr = "正在导入" + DocName + ",请稍候..........";
                    break;

                case "3":
                    proctipstr = "正在删除" + DocName + "中的数据,请稍候..........";
                    break;

                case "4":
                    proctipstr = "正在清空" + DocName + "中的数据,请稍候..........";
                    break;
            }
            this.fpBar.InitSingleDoc(IntInitial, this.NowDocNum, proctipstr);
        }

        /// <summary>
        /// Handler for the converter's ValueSet event. Conversion progress is passed to the form
        /// with the same 0.5 factor that SetImportProgressBar uses for import steps.
        /// </summary>
        private void SetProgressBar(int IntValue)
        {
            this.fpBar.ExSetValue(IntValue, 0.5);
        }

        /// <summary>
        /// A null response is ignored. Otherwise the bar steps forward by the number of item
        /// elements in the response, so a reply with three items advances it by three units at
        /// factor 0.5.
        /// </summary>
        private void SetImportProgressBar(string StrXml)
        {
            if (StrXml != null)
            {
                int count = 0;
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.LoadXml(StrXml);
                XmlNodeList itemlist = xmldoc.SelectNodes("/ufinterface/item");
                if (itemlist != null)
                {
                    count = itemlist.Count;
                }
                this.fpBar.StepForward(count, 0.5);
            }
        }

        /// <summary>
        /// Builds the one-column reason table for the log. Row 0 is the header, and one row follows
        /// for each record counted by GetLogArrayLength. Within each document, the n-th roottag
        /// element is paired with the n-th response item. Example: one document whose first element
        /// has 3 entry children and whose second has none gives length 4. Rows 1 to 3 get item 0's
        /// dsc and row 4 gets item 1's dsc.
        /// </summary>
        private string[,] AdjustReturnStr(string[] xmldata, string[] rxmlstr)
        {
            XmlNode item;
            XmlNodeList itemlist=null;
            XmlDocument orixmldoc = new XmlDocument();
            XmlDocument revxmldoc = new XmlDocument();
            int length = this.GetLogArrayLength(xmldata);

            // The row count comes from the sent documents, not the responses, so rows for
            // documents without a response stay null.
            string[,] retstr = new string[length + 1, 1];
            retstr[0, 0] = "导入失败原因";

            // Without responses, only the header row is filled and the remaining rows stay null.
            if ((rxmlstr == null) || (rxmlstr.Length == 0))
            {
                return retstr;
            }
            int nowcount = 0;
            for (int num = 0; num < xmldata.Length; num++)
            {
                if (rxmlstr[num] != null)
                {
                    orixmldoc.LoadXml(rxmlstr[num]);
                    itemlist = orixmldoc.SelectNodes("/ufinterface/item");
                    revxmldoc.LoadXml(xmldata[num]);
                    XmlNode fatherroot = revxmldoc.SelectSingleNode("/ufinterface");
                    string strroottag = fatherroot.Attributes["roottag"].InnerText;
                    XmlNodeList revroot = revxmldoc.SelectNodes("/ufinterface/" + strroottag);
                    int xmlindex = 0;
                    foreach (XmlElement reverelement in revroot)
                    {
                        int subnum = this.GetSubItemCount(reverelement);
                        if (subnum > 1)
                        {
                            if (itemlist != null)
                            {
                                // The indexer returns null when there are fewer items than
                                // elements; such records get the fallback text for an unknown
                                // result instead of a dsc.
                                item = itemlist[xmlindex];
                                for (int decnum = 0; decnum < subnum; decnum++)
                                {
                                    if (item != null)
                                    {
                                        // Each returned item must carry a dsc attribute, or
                                        // InnerText throws and transimport's outer catch ends the
                                        // run.
                                        retstr[nowcount + 1, 0] = item.Attributes["dsc"].InnerText;
                                    }
                                    else
                                    {
                                        retstr[nowcount + 1, 0] = "导入情况不明";
                                    }
                                    nowcount++;
                                }
                            }
                        }
                        else if (itemlist != null)
                        {
                            item = itemlist[xmlindex];
                            if (item != null)
                            {
                                retstr[nowcount + 1, 0] = item.Attributes["dsc"].InnerText;
                            }
                            else
                            {
                                retstr[nowcount + 1, 0] = "导入情况不明";
                            }
                            nowcount++;
                        }
                        // xmlindex moves once per element, not once per sub-record, because the
                        // response holds one item per sent element.
                        xmlindex++;

                    }

                }
            }
            return retstr;
        }

        /// <summary>
        /// Totals GetSubItemCount over every roottag element in every document; returns 0 for a
        /// null or empty array. Each document must have a /ufinterface root with a roottag
        /// attribute.
        /// </summary>
        private int GetLogArrayLength(string[] xmldata)
        {
            if ((xmldata == null) || (xmldata.Length == 0))
            {
                return 0;
            }
            XmlDocument xdoc = new XmlDocument();
            XmlNode fatherroot = null;
            string strroottag;
            XmlNodeList reverroot;
            int count = 0;
            for (int num = 0; num < xmldata.Length; num++)
            {
                xdoc.LoadXml(xmldata[num]);
                fatherroot = xdoc.SelectSingleNode("/ufinterface");
                strroottag = fatherroot.Attributes["roottag"].InnerText;
                reverroot = xdoc.SelectNodes("/ufinterface/" + strroottag);
                foreach (XmlElement element in reverroot)
                {
                    count += this.GetSubItemCount(element);
                }
            }
            return count;
        }

        /// <summary>
        /// Returns the largest match count among the body and entry path variants (lower-case,
        /// capitalized and mixed) and OperationRes children, with a minimum of 1. Example: one body
        /// holding 4 entry elements gives max(1, 4) = 4, and an element with none of these gives 1.
        /// </summary>
        private int GetSubItemCount(XmlElement element)
        {
            XmlNodeList bodylist = element.SelectNodes("body");
            XmlNodeList entrylist = element.SelectNodes("body/entry");
            XmlNodeList bodylist1 = element.SelectNodes("Body");
            XmlNodeList entrylist1 = element.SelectNodes("Body/Entry");
            XmlNodeList bodylist2 = element.SelectNodes("body/Entry");
            XmlNodeList entrylist2 = element.SelectNodes("Body/entry");
            XmlNodeList entrylist3 = element.SelectNodes("OperationRes");
            int count = 0;
            count = Math.Max(Math.Max(bodylist.Count, entrylist.Count), Math.Max(bodylist1.Count, entrylist1.Count));
            count = Math.Max(bodylist2.Count, count);
            count = Math.Max(entrylist2.Count, count);
            count = Math.Max(entrylist3.Count, count);
            if (count == 0)
            {
                count = 1;
            }
            return count;
        }

        /// <summary>
        /// count is the total number of item elements across all non-null responses. scount is the
        /// number of items whose succeed attribute equals 0 under XPath numeric comparison, so "0"
        /// and "0.0" both match. writelog records scount as succeeded and count minus scount as
        /// failed.
        /// </summary>
        private void GetSucceedImportCount(string[] strReturnXml, out int count, out int scount)
        {
            XmlDocument xdoc = new XmlDocument();
            count = 0;
            scount = 0;
            if ((strReturnXml != null) && (strReturnXml.Length != 0))
            {
                //size of array
                for (int num = 0; num < strReturnXml.Length; num++)
                {
                    if (strReturnXml[num] != null)
                    {
                        xdoc.LoadXml(strReturnXml[num]);
                        XmlNodeList itemlist = xdoc.SelectNodes("/ufinterface/item");
                        if (itemlist != null)
                        {
                            count += itemlist.Count;
                        }
                        XmlNodeList failedlist = xdoc.SelectNodes("/ufinterface/item[@succeed=0]");
                        if (failedlist != null)
                        {
                            scount += failedlist.Count;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each converter output must parse and have a /ufinterface root. The first failure shows a
        /// message and returns false. A missing roottag attribute throws instead, and transimport's
        /// outer catch reports it.
        /// </summary>
        private bool XmlIsValid(string[] xml)
        {
            XmlDocument xdoc = new XmlDocument();
            for (int i = 0; i < xml.Length; i++)
            {
                try
                {
                    xdoc.LoadXml(xml[i]);
                }
                catch (XmlException)
                {
                    MessageBox.Show("IDataImport得到的xml数据格式错误");
                    return false;
                }
                XmlNode interfacenode = xdoc.SelectSingleNode("/ufinterface");
                if (interfacenode == null)
                {
                    MessageBox.Show("IDataImport得到的xml数据缺少ufinterface节点");
                    return false;
                }
                string strroot = interfacenode.Attributes["roottag"].InnerText;
                XmlNodeList revroot = xdoc.SelectNodes("/ufinterface/" + strroot);
                if (revroot == null)
                {
                    MessageBox.Show("IDataImport得到的xml数据中，ufinterface节点的roottag属性值为" + strroot + "，系统无法找到一些" + strroot + "子节点");
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Counts the records, reads ImportConfig.xml to find ids marked for batch import, then
        /// either returns the documents as they are or returns one document per record. For roottag
        /// "ForecastVSes", records are the ForecastVS children of that element rather than the
        /// roottag elements themselves.
        /// </summary>
        private string[] ParseXmlOnebyOne(string id, string[] oldXml)
        {
            int xmlSize = 0;
            string[] retXmlArray = null;
            XmlDocument oldXmlDoc = new XmlDocument();
            XmlNode cloneXmlDoc = null;
            XmlNode forroot = null;
            XmlNodeList nodelist = null;
            string strroot = null;
            int count = 0;
            for (int i = 0; i < oldXml.Length; i++)
            {
                oldXmlDoc.LoadXml(oldXml[i]);
                forroot = oldXmlDoc.SelectSingleNode("/ufinterface");
                strroot = forroot.Attributes["roottag"].InnerText;
                if (strroot == "ForecastVSes")
                {
                    nodelist = oldXmlDoc.SelectNodes("/ufinterface/" + strroot + "/ForecastVS");
                }
                else
                {
                    nodelist = oldXmlDoc.SelectNodes("/ufinterface/" + strroot);
                }
                // The total record count sizes the one-by-one output array, so every record gets
                // exactly one slot.
                count = count + nodelist.Count;
            }
            Hashtable importHT = new Hashtable();
            XmlNode xnode;
            XmlNodeList xlist;
            XmlNode attr;
            string attrvalue;
            XmlDocument xd = new XmlDocument();
            string xmlFile = MDIMain.g_InstallPath + "\\Xml\\ImportConfig.xml";
            // Load throws if ImportConfig.xml is missing or malformed, and transimport's outer
            // catch turns that into an import error.
            xd.Load(xmlFile);
            if (xd != null)
            {
                xnode = xd.SelectSingleNode("/U8QuickImport/ImportStrategy");
                if (xnode != null)
                {
                    xlist = xnode.ChildNodes;
                    if (xlist != null)
                    {
                        foreach (XmlNode x in xlist)
                        {
                            if (x != null)
                            {
                                attr = x.Attributes["batchImport"];
                                if (attr != null)
                                {
                                    attrvalue = attr.Value.Trim();
                                    // The match is case-sensitive after trimming, so only the
                                    // exact text "true" enables batch import.
                                    if (attrvalue == "true")
                                    {
                                        // Keys are the config element names, matched against the
                                        // entry id. Two elements with the same name make Add
                                        // throw, which ends the run through transimport's outer
                                        // catch.
                                        importHT.Add(x.Name, x.Name);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            if (!importHT.ContainsKey(id))
            {
                //每次记录数据=1
                xmlSize = count;
                retXmlArray = new string[xmlSize];
                if (xmlSize > 0)
                {
                    int n = 0;
                    for (int i = 0; i < oldXml.Length; i++)
                    {
                        oldXmlDoc.LoadXml(oldXml[i]);
                        // Work is done on a deep clone, so oldXmlDoc stays untouched while records
                        // are removed and swapped.
                        cloneXmlDoc = oldXmlDoc.CloneNode(true);
                        forroot = cloneXmlDoc.SelectSingleNode("/ufinterface");
                        strroot = forroot.Attributes["roottag"].InnerText;
                        if (strroot == "ForecastVSes")
                        {
                            // For ForecastVSes the parent of the records is the ForecastVSes
                            // element. For other roots it stays /ufinterface, since the records
                            // are its direct children.
                            forroot = cloneXmlDoc.SelectSingleNode("/ufinterface/" + strroot);
                            nodelist = cloneXmlDoc.SelectNodes("/ufinterface/" + strroot + "/ForecastVS");
                        }
                        else
                        {
                            nodelist = cloneXmlDoc.SelectNodes("/ufinterface/" + strroot);
                        }

                        // Removes every record except the first, leaving a document that holds
                        // only one record.
                        for (int j = 1; j < nodelist.Count; j++)
                        {
                            forroot.RemoveChild(nodelist.Item(j));
                        }

                        retXmlArray[n] = cloneXmlDoc.InnerXml;
                        n++;
                        // Each later record replaces the one before it in the same position, so
                        // the document always holds exactly one record. Example: records A, B, C
                        // give A after the removal, then B replaces A and C replaces B, producing
                        // three documents A, B and C.
                        for (int j = 1; j < nodelist.Count; j++)
                        {
                            forroot.ReplaceChild(nodelist.Item(j), nodelist.Item(j - 1));
                            retXmlArray[n] = cloneXmlDoc.InnerXml;
                            n++;
                        }
                    }
                }
            }
            else
            {
                //批量导入
                retXmlArray = new string[oldXml.Length];
                // Copies the references into a new array, so the caller gets an array separate
                // from the converter's.
                for (int i = 0; i < retXmlArray.Length; i++)
                {
                    retXmlArray[i] = oldXml[i];
                }
            }
            return retXmlArray;
        }
    }
}
