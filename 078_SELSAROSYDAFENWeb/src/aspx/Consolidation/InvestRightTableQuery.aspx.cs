/*
 * Shows the current user's consolidation settings and builds an XML table of investee firms. The
 * table is placed in a hidden field for the client. On the first request, Page_Load fills the
 * read-only text boxes from the user's work parameters. It then calls GetInvestRightDataXml, which
 * gathers several datasets: consolidation item values per firm, the parent firm's added-table
 * values, equivalent share proportions, and the instance's joined firms. It trims the joined firms
 * to the consolidation range and passes everything to GetInvestRightXmlByDataSource. That method
 * writes one Firm element per non-parent firm with its computed shares and differences, and
 * DeleteEmptyRow then drops firms whose values are all zero or empty.
 */
#region Using Directives

using System;
using System.Collections;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;


using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.Common.Enum;
using SELSARO.SYDAFEN.BusinessFacade;
using SELSARO.SYDAFEN.Common.Util;
using SELSARO.SYDAFEN.Web.modules.component;
using SELSARO.SYDAFEN.GenerateEliminationItem;
using System.Xml;
using System.Xml.Serialization;
#endregion

namespace SELSARO.SYDAFEN.Web.aspx.Consolidation
{
    /// <summary>
    /// Summary description for InvestRightTableQuery.
    /// </summary>
    public class InvestRightTableQuery : SELSARO.SYDAFEN.Web.common.PageBase
    {
        #region 窗体设计器生成的代码

        protected System.Web.UI.HtmlControls.HtmlForm CellForm;
        protected System.Web.UI.WebControls.Label MessageLabel;
        protected System.Web.UI.WebControls.Label lblInvestRightTable;
        protected System.Web.UI.WebControls.Label lblSampleName;
        protected System.Web.UI.WebControls.TextBox txtSampleName;
        protected System.Web.UI.WebControls.Label lblSampleType;
        protected System.Web.UI.WebControls.TextBox txtSampleType;
        protected System.Web.UI.WebControls.Label lblSortName;
        protected System.Web.UI.WebControls.TextBox txtSortName;
        protected System.Web.UI.WebControls.Label lblParentFirmName;
        protected System.Web.UI.WebControls.TextBox txtParentFirmName;
        protected System.Web.UI.WebControls.Label lblPeriod;
        protected System.Web.UI.WebControls.TextBox txtPeriod;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtShowData;
        #endregion

        #region Web 窗体设计器生成的代码

        /// <summary>
        /// OnInit
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        private void Page_Load(object sender, System.EventArgs e)
        {
            if (!IsPostBack)
            {
                string firmCode	= SYDAFENString.ToString(GetSessionStringValue(common.PageBase.SESSION_FIRMCODE));
                string userCode	= SYDAFENString.ToString(GetSessionStringValue(common.PageBase.SESSION_USERCODE));

                ConsolidateWorkParaSystem workParaSys = new ConsolidateWorkParaSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
                ConsolidateWorkParaData workPara = workParaSys.GetConsolidateWorkParaByUserCode(userCode);

                DataTable dataTable = workPara.Tables["ConsolidateWorkPara"];
                // FillTextBox reads Rows[0], so it runs only when at least one parameter row
                // exists. Otherwise a message-box script is written to the response instead.
                if(dataTable.Rows.Count==0)
                {
                    Response.Write(CommonFunction.WinMsgBox("参数未定义！"));
                }
                else
                {
                    FillTextBox(workPara);
                }
  

                ConsolidateSystem consolidateSys = new ConsolidateSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
                ConsolidateArguments consolidateArgs = consolidateSys.GetConsolidateArguments(userCode);
                // These assignments come after GetConsolidateArguments, so the session's user and
                // firm values override whatever the arguments object returned.
                consolidateArgs.UserCode = GetSessionStringValue(common.PageBase.SESSION_USERCODE);
                consolidateArgs.UserName = GetSessionStringValue(common.PageBase.SESSION_USERNAME);

                consolidateArgs.DealFirmCode = GetSessionStringValue(common.PageBase.SESSION_FIRMCODE);
                consolidateArgs.DealFirmName = GetSessionStringValue(common.PageBase.SESSION_FIRMNAME);

                string dataSource = "";
                dataSource = GetInvestRightDataXml(consolidateArgs);
                // The whole XML table goes into the hidden input txtShowData, and the client side
                // reads it from there.
                txtShowData.Value = dataSource;
            }
        }

        private void FillTextBox(ConsolidateWorkParaData workPara)
        {
            DataTable dataSource = workPara.Tables["ConsolidateWorkPara"];

            // Only the first parameter row is shown, even if there are more.
            txtSampleName.Text     = dataSource.Rows[0]["SampleName"].ToString();
            string sampleType      = dataSource.Rows[0]["SampleType"].ToString();
            // The stored type code is turned into its display label by DealSampleType.
            txtSampleType.Text     = DealSampleType(sampleType);
            txtSortName.Text       = dataSource.Rows[0]["SortName"].ToString();
            txtPeriod.Text         = dataSource.Rows[0]["DuringInPage"].ToString();
            txtParentFirmName.Text = dataSource.Rows[0]["FatherFirmName"].ToString();
        }

        private string GetInvestRightDataXml(ConsolidateArguments arg)
        {
            DataTable dataSource = arg.WorkData.Tables["ConsolidateWorkPara"];

            string instanceID    = SYDAFENString.ToString(arg.InstanceID);
            string sampleID      = arg.SampleID.ToString();
            string period        = arg.FisPeriod;
            string parentFirmCode= arg.ParentFirmCode;
            string parentFirmName= arg.ParentFirmName;


            //获取母公司的相关信息
            ConsolidateInstanceSystem consolidateInstanceSys = new ConsolidateInstanceSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            ConsolidateInstanceData consolidateInstanceData = consolidateInstanceSys.GetConsolidateInstanceByID(sampleID, instanceID);
            DataTable consoInstanceSon = consolidateInstanceData.Tables["ConsolidateInstanceSon"];
            
            //长期投资、被投资企业所有者权益的别名
            string[] srcInvestAliasArray = new string[] {"", "", "", ""};
            string[] aliasArray          = DealAliasArray(srcInvestAliasArray);
            DataSet fourValueData        = GetFourSonFirmValueByAlias(sampleID,arg.JoinFirmInfo, aliasArray,period);

            //被投资企业已应用指标的别名及父公司编辑的追加报表数据
            string[] itemNameArray;
            string[] itemAliasArray;
            // The two out arrays are parallel: index i of the names and of the aliases come from
            // the same InvestFetch row.
            DataSet appliedConsoItemData = GetAppliedConsoItemValue(sampleID, period, arg.JoinFirmInfo, out itemNameArray, out itemAliasArray);

            //编辑的追加报表数据
            DataSet twoValueData = GetTwoFatherFirmAddTableValue(sampleID, parentFirmCode, period);

            //等效持股比率
            FirmSortSystem firmSortSys = new FirmSortSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            // A version ID below 1, for example 0 or -3, is normalised to 0 before the sort tree
            // is queried.
            int sortVersionID = SYDAFENString.ToInt(dataSource.Rows[0]["FirmSortVersionID"]);
            if(sortVersionID < 1)
                sortVersionID = 0;
            int sortID                  = SYDAFENString.ToInt(dataSource.Rows[0]["FirmSortID"]);
            string fatherFirmCode       = SYDAFENString.ToString(dataSource.Rows[0]["FatherFirmCode"]);       
            // The child nodes of the father firm in the firm sort tree define the consolidation
            // range. The equivalent share rates and the firm filter below both use it.
            FirmSortData sonFirmRange   = firmSortSys.GetSonChildNodes(sortID,sortVersionID,fatherFirmCode);
            EquivalentShareProportionData equitData   = GetEquitRate(sampleID,period,parentFirmCode,parentFirmName,sonFirmRange.Tables["FirmSort"]);

            //加入合并范围的单位
            string nodeList=""; 
            if(sonFirmRange.Tables["FirmSort"].Rows.Count>0)
            {
                // Builds a quoted, comma-joined code list. For example, nodes A and B give
                // "'A','B'", and no nodes leave the list empty.
                nodeList = "'"+sonFirmRange.Tables["FirmSort"].Rows[0]["NodeCode"];   
                for (int i=1;i<sonFirmRange.Tables["FirmSort"].Rows.Count;i++)
                {
                    nodeList += "','" + sonFirmRange.Tables["FirmSort"].Rows[i]["NodeCode"];

                }
                nodeList += "'";
            }
            // The loop walks backwards so that RemoveAt does not shift rows that have not been
            // checked yet. It stops before index 0, so the first joined firm is always kept.
            for (int k=consoInstanceSon.Rows.Count-1;k>0;k--)
            {
                // The code is looked up together with its quotes in the comma-joined list, so only
                // a whole entry matches. For example, code "01" is not found inside "'0101','02'".
                // When nodeList is empty, every row from 1 up is
                // removed.
                if(nodeList.IndexOf("'" + consoInstanceSon.Rows[k]["JoinFirmCode"].ToString() + "'") < 0)
                {
                    consoInstanceSon.Rows.RemoveAt(k);
                }
            }

            string xml = GetInvestRightXmlByDataSource(itemAliasArray,itemNameArray,appliedConsoItemData,twoValueData,equitData,consoInstanceSon,parentFirmCode);
                
            return xml;

        }

        /// <summary>
        /// Item names and aliases come from the investment fetch definition of the sample. Values
        /// for those aliases are then fetched for up to three firm groups and merged into one
        /// dataset. If none of the three group keys is in the hashtable, an empty DataSet with no
        /// tables is returned. The XML builder then fails to find Tables[0] and falls back to "0"
        /// for every item.
        /// </summary>
        private DataSet GetAppliedConsoItemValue(string sampleID,string period, Hashtable joinFirmInfo,out string[] itemNameArray, out string[] itemAliasArray)
        {
            DefineDraftSystem defineSys = new DefineDraftSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            // int.Parse throws if sampleID is not a whole number.
            InvestFetchData investFetch = defineSys.GetInvestConsolidateItemFetchData(int.Parse(sampleID));
            int count = investFetch.Tables["InvestFetch"].Rows.Count;
            itemAliasArray = new string[count];
            itemNameArray =  new string[count];
            for (int i=0;i<count;i++)
            {
                itemAliasArray[i] = investFetch.Tables["InvestFetch"].Rows[i]["AliasName"].ToString();
                itemNameArray[i]  = investFetch.Tables["InvestFetch"].Rows[i]["ConsolidateItemName"].ToString();
            }

            DataSet firmDetailDataReportData = new DataSet();
            ConsolidateSystem consolidateSys = new ConsolidateSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));       
            //参数数据源是SAMPLE表，以sampleID为查询条件，指标的别名为查询条件，FeeScope为查询条件
            //添加父公司数据
            if (joinFirmInfo[ReportInfoEnum.ParentFirmCode] != null)
            {
                string[] parentFirmList = (string[])joinFirmInfo[ReportInfoEnum.ParentFirmCode];
                // Parent firm rows are fetched with fee scope "0". A later merge appends the other
                // groups to this dataset.
                firmDetailDataReportData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, parentFirmList, itemAliasArray, period, new string[]{"0"}); 
            }

            //参数数据源是SAMPLED表，以sampleID为查询条件，指标的别名为查询条件，firmlist为查询条件
            //添加子公司数据
            if (joinFirmInfo[ReportInfoEnum.SonFirmCode] != null)
            {
                string[] childFirmList;
                DataSet sampleDReportData = new DataSet();
                childFirmList = (string[])joinFirmInfo[ReportInfoEnum.SonFirmCode];
                // Son firm rows are fetched with fee scope "1" and merged into the parent firm
                // rows.
                sampleDReportData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, childFirmList, itemAliasArray, period, new string[]{"1"}); 
                firmDetailDataReportData.Merge(sampleDReportData);
            }

            if(joinFirmInfo[ReportInfoEnum.APPDetailFirmCode] != null)
            {
                string[] appFirmList;
                DataSet appReportData = new DataSet();
                appFirmList = (string[])joinFirmInfo[ReportInfoEnum.APPDetailFirmCode];
                // The application-detail group uses its own fee list taken from the same hashtable
                // instead of a fixed scope.
                string[] appFeeList = (string[])joinFirmInfo[ReportInfoEnum.APPDetailFeeCode];
                
                
                appReportData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, appFirmList, itemAliasArray, period, appFeeList); 
                firmDetailDataReportData.Merge(appReportData);
            }

            return firmDetailDataReportData;
        }

        /// <summary>
        /// The Columns header has one fixed column first, one per consolidation item, and then
        /// seven fixed columns. Each Firm element has Name, InvestValue, one item element per
        /// consolidation item and seven computed elements, so its children after Name line up with
        /// the header columns. The parent firm's own row is skipped. Names are escaped, and numeric
        /// values are written as they are.
        /// </summary>
        private string GetInvestRightXmlByDataSource(string[] itemAliasArray,string[] itemNameArray,DataSet appliedConsoItemData,DataSet twoValueData,EquivalentShareProportionData equitData,DataTable workParaSon,string parentFirmCode)
        {
            string xml = "<Root>";
            xml += "<Columns>";
            xml += "<col>长期投资帐面值</col>";
            for (int i=0;i<itemNameArray.Length;i++)
            {
                xml += "<col>" + System.Security.SecurityElement.Escape(itemNameArray[i]) + "</col>";
            }
            xml += "<col>权益合计</col><col>直接持股比例(%)</col><col>直接股权权益份额</col><col>差额</col><col>等效持股比率(%)</col><col>等效股权权益份额</col><col>差额</col>";
            xml += "</Columns>";

            xml += "<Datas>";
            int firmCount = workParaSon.Rows.Count;
            for (int i=0;i<firmCount;i++)
            {
                string firmCode	                     = workParaSon.Rows[i]["JoinFirmCode"].ToString();
                string firmName                      = workParaSon.Rows[i]["JoinFirmName"].ToString();
                if(firmCode!=parentFirmCode)
                {
                    // Both values default to "0" when the firm has no row in the added table.
                    string []twoValue                = FindTwoValueFromAddReport(firmCode,twoValueData);
                    
                    string longTimeInvestValue      = twoValue[0];
                    string investRightPercent        = twoValue[1];
                    string investFirmEquitProportion = FindEquitProportion(firmCode,equitData);

                    xml += "<Firm>";
                    xml += "<Name>" + System.Security.SecurityElement.Escape(firmName) + "</Name>";
                    xml += "<InvestValue>" + longTimeInvestValue + "</InvestValue>";
                    double equitTotal = 0;
                    for (int j=0;j<itemNameArray.Length;j++)
                    {
                        xml += "<item" + j.ToString() + ">";
                        // An item with no alias is written as 0 and adds nothing to the equity
                        // total.
                        if(""==itemAliasArray[j])
                        {
                            xml += "0";
                        }
                        else
                        {
                            string appliedValue = string.Empty;
                            try
                            {
                                // The first row whose FirmCode matches supplies the value. A
                                // missing table or a missing alias column throws, and the catch
                                // below turns that into an empty value.
                                foreach (DataRow dr in appliedConsoItemData.Tables[0].Rows)
                                {
                                    if (dr["FirmCode"].ToString().Equals(firmCode))
                                    {
                                        appliedValue = dr[itemAliasArray[j]].ToString();
                                        break;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                appliedValue ="";
                            }

                            if(""==appliedValue)
                            {
                                appliedValue = "0";
                            }
                            xml += appliedValue;
                            equitTotal += Convert.ToDouble(appliedValue);
                        }
                        xml += "</item" + j.ToString() + ">";
                    }
                    // Direct share = equity total × direct ratio, and the difference is book value
                    // minus that share. For example, total 500 with ratio "0.4" gives 200, and
                    // book value "250" then gives a difference of 50.
                    double directInvestValue = equitTotal * Convert.ToDouble(investRightPercent);
                    double directDiff = Convert.ToDouble(longTimeInvestValue) - Convert.ToDouble(directInvestValue);

                    // The equivalent share follows the same steps with the equivalent proportion.
                    // With the same total of 500 and proportion "0.3" it gives 150, and book value
                    // 250 gives a difference of 100.
                    double equiValue  = equitTotal * Convert.ToDouble(investFirmEquitProportion);
                    double equiDiff = Convert.ToDouble(longTimeInvestValue) - Convert.ToDouble(equiValue);
                    
                    xml += "<quanyiheji>" + equitTotal.ToString() + "</quanyiheji>";
                    xml += "<zhijiechigubilv>" + investRightPercent + "</zhijiechigubilv>";
                    xml += "<zhijieguquanquanyifene>" + directInvestValue.ToString() + "</zhijieguquanquanyifene>";
                    xml += "<zhijiechae>" + directDiff.ToString() + "</zhijiechae>";
                    xml += "<dengxiaochigubilv>" + investFirmEquitProportion + "</dengxiaochigubilv>";
                    xml += "<dengxiaoguquanquanyifene>" + equiValue.ToString() + "</dengxiaoguquanquanyifene>";
                    xml += "<dengxiaochae>" + equiDiff.ToString() + "</dengxiaochae>";
                    xml += "</Firm>";
                }
            }
                
            xml += "</Datas>";

            xml += "</Root>";
            //删除整行为空的内容
            xml = DeleteEmptyRow(xml);
            return xml;
            }

        /// <summary> 删除整行为空的数据
        /// 
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public static string DeleteEmptyRow(string xml)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(xml);
            XmlNodeList firmList = xmlDoc.GetElementsByTagName("Firm");
            ArrayList deleteList = new ArrayList();
            foreach(XmlNode firm in firmList)
            {
                bool col2Nozero = false;

                foreach(XmlNode col in firm.ChildNodes)
                {
                    if(col.Name == "Name")
                    {
                        continue;
                    }
                    if(col.InnerText != "" && col.InnerText != "0" && Convert.ToDouble(col.InnerText) !=0.0) //如果列内有数据不为空且不为0
                    {
                        col2Nozero = true;
                        break;
                    }
                }

                if(!col2Nozero)
                {
                    // Firms are collected first and removed afterwards, because
                    // GetElementsByTagName returns a live list that would change if nodes were
                    // removed during the loop.
                    deleteList.Add(firm);
                }
            }
            //删除那些不需要的行
            foreach(XmlNode xn in deleteList)
            {
                // Every Firm sits directly under Root/Datas in the XML built above, so removing it
                // from that node works.
                xmlDoc.SelectSingleNode("//Root/Datas").RemoveChild(xn);
            }
            return xmlDoc.OuterXml;
        }

   

        /// <summary>
        /// 将方案中被投资单位使用别名的数组处理转变为数据库中按照sortcode排序的别名列
        ///  
        /// </summary>
        /// <param name="OldaliasArray"></param>
        /// <returns></returns>
        private string[] DealAliasArray(string[] OldaliasArray)
        {
            //用栈存储数组
            Stack aliasStack          = new Stack();
            int origanalArrayLength   = OldaliasArray.Length;
            // Pushing from last to first leaves the first non-empty alias on top of the stack, so
            // popping restores the original order without the empty entries. For example,
            // {"a","","b"} becomes {"a","b"}. A null entry throws on ToString.
            for (int i=origanalArrayLength-1;i>=0;i--)
            {
                if(OldaliasArray[i].ToString()!="")
                {
                    aliasStack.Push(OldaliasArray[i].ToString());
                }
            }
            //从栈中将数取出来
            int curArrayLength = aliasStack.Count;
            string[] aliasArray = new string[curArrayLength];
            for (int j=0;j<curArrayLength;j++)
            {
                aliasArray[j] = aliasStack.Pop().ToString();
            }
            return aliasArray;
        }

        /// <summary>
        /// Builds an attribute-based XML variant: a Firm element with a Name attribute, four N0–N3
        /// values, InvestValue, InvestShare and Equit. Each value is stored in a Value attribute,
        /// and the parent firm is again skipped. It returns only the root element's markup.
        /// </summary>
        private string GetXmlByDataSource(DataSet fourAliasData,DataSet twoValueData,EquivalentShareProportionData equitData,string[] aliasArray,DataTable workParaSon,string parentFirmCode)
        {
            XmlDocument xdoc = new XmlDocument();
            xdoc.LoadXml("<Root></Root>");
            XmlElement root = xdoc.DocumentElement;
            int firmCount = workParaSon.Rows.Count;
            for (int i=0;i<firmCount;i++)
            {
                string firmCode	= workParaSon.Rows[i]["JoinFirmCode"].ToString();
                string firmName = workParaSon.Rows[i]["JoinFirmName"].ToString();
                if(firmCode!=parentFirmCode)
                {
                      
                    XmlElement row = xdoc.CreateElement("Firm");
                    row.SetAttribute("Name", firmName);

                    //被投资企业所有者权益			
                    string[] fourValue   = FindFourValueFromReport(firmCode,aliasArray,fourAliasData);

                    const int COLUMN_COUNT = 4;
                    XmlElement[] Cols = new XmlElement[COLUMN_COUNT];
                    for (int j=0;j<COLUMN_COUNT;j++)
                    {
                        Cols[j]=xdoc.CreateElement("N" + j.ToString());
                        Cols[j].SetAttribute("Value",fourValue[j].ToString());	
                        row.AppendChild(Cols[j]);
                    }

                    //长期投资账面值
                    string []twoValue    = FindTwoValueFromAddReport(firmCode,twoValueData);

                    XmlElement investValue          = xdoc.CreateElement("InvestValue");
                    XmlElement investRightPercent   = xdoc.CreateElement("InvestShare");

                    investValue.SetAttribute("Value",SYDAFENString.ToString(twoValue[0]));	
                    investRightPercent.SetAttribute("Value",SYDAFENString.ToString(twoValue[1]));	

                    row.AppendChild(investValue);
                    row.AppendChild(investRightPercent);

                    //等效股权比率
                    string investFirmEquitProportion = FindEquitProportion(firmCode,equitData);
                    XmlElement equitProportion       = xdoc.CreateElement("Equit");
                    equitProportion.SetAttribute("Value",investFirmEquitProportion);
                    row.AppendChild(equitProportion);

                    root.AppendChild(row);

                }
            }
            return root.OuterXml;
        }

        /// <summary>
        /// 根据公司编码和别名数组在财务子系统中查找被投资企业的4值
        /// </summary>
        /// <param name="firmCode"></param>
        /// <param name="aliasArray"></param>
        /// <returns></returns>
        private string[] FindFourValueFromReport(string firmCode, string[] aliasArray,DataSet fourValueData)
        {
            string[] fourValue  =  new string[4];

            // j starts at 1 and is incremented before each read, so the first alias with a name
            // reads result column 2, the next column 3, and so on. For example, aliases
            // {"x","","y",""} give column 2, "0", column 3, "0". aliasArray needs at least four
            // entries.
            int j = 1;
            DataView dv = fourValueData.Tables[0].DefaultView;
            // Setting Sort on DefaultView changes the table's shared default view, and Find looks
            // up the firm code in that sort order. The same happens in the two lookup methods
            // below.
            dv.Sort = "FirmCode";
            int rowNumber = dv.Find(firmCode);
            if (rowNumber != -1)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (aliasArray[i].ToString() == "")
                        fourValue[i] = "0";
                    else
                    {
                        j++;
                        fourValue[i] = SYDAFENString.ToString(dv[rowNumber][j]);
                        if (fourValue[i] == "")
                            fourValue[i] = "0";
                    }
                }
            }
            else
            {
                // A firm that is not in the report data gets "0" for all four values.
                for (int i = 0; i < 4; i++)
                    fourValue[i] = "0";
            }

            return fourValue;
        }

        /// <summary>
        /// 根据被投资企业的编码从追加报表里取出二值,这两个值是由本公司填写的企业长期投资账面值和直接持股比率
        /// </summary>
        /// <param name="firmCode"></param>
        /// <returns></returns>
        private string[] FindTwoValueFromAddReport(string firmCode,DataSet twoValueData)
        {
            string[] twoValue             = new string[2];

            DataView dv = twoValueData.Tables[0].DefaultView;
            dv.Sort = "OtherFirmCode";
            int rowNumber = dv.Find(firmCode);
            if (rowNumber != -1)
            {
                // Column 0 is read as the book value and column 1 as the direct ratio. Empty cells
                // become "0" so that later numeric parsing works.
                twoValue[0] = dv[rowNumber][0].ToString();
                twoValue[1] = dv[rowNumber][1].ToString();
                if(twoValue[0]=="")
                    twoValue[0] = "0";
                if(twoValue[1]=="")
                    twoValue[1] = "0";
            }
            else
            {
                twoValue[0] = "0";
                twoValue[1] = "0";
            }

            return twoValue;
        }

        /// <summary>
        /// 根据公司编码，从等效股权比率表里查找被投资单位的等效股权比率
        /// </summary>
        /// <param name="firmCode"></param>
        /// <returns></returns>
        private string FindEquitProportion(string firmCode,EquivalentShareProportionData equitData)
        {
            // A firm that is not in RESTable keeps the default proportion "0", so its equivalent
            // share comes out as zero.
            string equitProportion = "0";

            DataTable dt = equitData.Tables["RESTable"];
            DataView dv = dt.DefaultView;
            dv.Sort = "OtherFirmCode";
            int rowNumber = dv.Find(firmCode);
            if (rowNumber != -1)
            {
                equitProportion = SYDAFENString.ToString(dv[rowNumber]["ShareProportion"]);
            }
            return equitProportion;
        }

        private StringDictionary GetOwnerRightAliasFromDraft(string sampleID)
        {
            StringDictionary aliasRightTable = new StringDictionary();

            return aliasRightTable;
        }

        /// <summary>
        /// Uses the same three-group fetch and merge as GetAppliedConsoItemValue: parent firms with
        /// scope "0", son firms with scope "1", and application-detail firms with their own fee
        /// list. The only difference is that the caller supplies the alias list.
        /// </summary>
        private DataSet GetFourSonFirmValueByAlias(string sampleID, Hashtable joinFirmInfo, string[] aliasArray,string period)
        {
            DataSet fourValueData = new DataSet();

            ConsolidateSystem consolidateSys = new ConsolidateSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));       
            //参数数据源是SAMPLE表，以sampleID为查询条件，指标的别名为查询条件，FeeScope为查询条件
            //添加父公司数据
            if (joinFirmInfo[ReportInfoEnum.ParentFirmCode] != null)
            {
                string[] parentFirmList = (string[])joinFirmInfo[ReportInfoEnum.ParentFirmCode];
                fourValueData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, parentFirmList, aliasArray, period, new string[]{"0"}); 
            }

            //参数数据源是SAMPLED表，以sampleID为查询条件，指标的别名为查询条件，firmlist为查询条件
            //添加子公司数据
            if (joinFirmInfo[ReportInfoEnum.SonFirmCode] != null)
            {
                string[] childFirmList;
                DataSet sampleDReportData = new DataSet();
                childFirmList = (string[])joinFirmInfo[ReportInfoEnum.SonFirmCode];
                sampleDReportData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, childFirmList, aliasArray, period, new string[]{"1"}); 
                fourValueData.Merge(sampleDReportData);
            }

            if(joinFirmInfo[ReportInfoEnum.APPDetailFirmCode] != null)
            {
                string[] appFirmList;
                DataSet appReportData = new DataSet();
                appFirmList = (string[])joinFirmInfo[ReportInfoEnum.APPDetailFirmCode];
                string[] appFeeList = (string[])joinFirmInfo[ReportInfoEnum.APPDetailFeeCode];
                
                
                appReportData = consolidateSys.GetSampleDataByAliasAndFirmList(sampleID, appFirmList, aliasArray, period, appFeeList); 
                fourValueData.Merge(appReportData);
            }

            return fourValueData;
        }

        private DataSet GetTwoFatherFirmAddTableValue(string sampleID,string parentFirmCode,string period)
        {
            ConsolidateSystem consolidateSys = new ConsolidateSystem(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            // The returned dataset is read by FindTwoValueFromAddReport through its Tables[0],
            // keyed by OtherFirmCode.
            return consolidateSys.GetTwoSpecailValue(sampleID,parentFirmCode,period);
        }

        private EquivalentShareProportionData GetEquitRate(string sampleID,string period,string fatherFirmCode,string fatherFirmName,DataTable sonFirmRange)
        {
            EquivalentShareProportionData equitProportionData = new EquivalentShareProportionData();
            EliminationArithmatic eliminationArithmatic = new EliminationArithmatic(GetSessionStringValue(common.PageBase.SESSION_ACCCONNSTR));
            // The object created above is replaced by this result, and FindEquitProportion reads
            // its RESTable table.
            equitProportionData = eliminationArithmatic.ComputingEquivalentShareProportion(sampleID,period,fatherFirmCode,fatherFirmName,sonFirmRange);
            return equitProportionData;
        }

        private string[] GetSonFirmList(DataTable workPara_Son)
        {
            int firmCount = workPara_Son.Rows.Count;
            string[] sonFirmCodeList = new string[firmCount];
            for (int i=0;i<firmCount;i++)
            {
                // Codes are copied in row order, one per joined firm row, so the array length
                // always equals the row count.
                sonFirmCodeList[i] = workPara_Son.Rows[i]["JoinFirmCode"].ToString();
            }
            return sonFirmCodeList;
        }

        private string DealSampleType(string sampleType)
        {
            // Any code other than Y, H, S or M, including an empty one, falls through to the last
            // label. sampleType comes from ToString() on a data cell, so it is never null here.
            if(sampleType.Equals("Y"))
                return "年报";
            else if(sampleType.Equals("H"))
                return "半年报";
            else if(sampleType.Equals("S"))
                return "季报";
            else if(sampleType.Equals("M"))
                return "月报";
            else
                return "日报";
        }
    }
}
