/*
 * Builds and saves a fare document (费用单) from two ADODB recordsets through the FareBF business
 * facade. SetProductContext must be called first, because ProduceFare reads the shared context
 * both to set up the facade and to get the connection string used for the document code.
 * ProduceFare copies the header recordset's current record into the header row and one detail row
 * per record of the detail recordset, each through a fixed column mapping, then saves. Any
 * exception turns into a false return with a message in errmsg.
 */
using System;
using System.Collections;
using ADODB;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.BusinessFacade;
using System.Data;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Common;
using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.EX.Client.Interface
{
    /// <summary>
    /// 费用单相关接口
    /// </summary>
    public class FareInterface
    {
	    public FareInterface()
        {
            
        }

        /// <summary>
        /// 设置登录context
        /// </summary>
        /// <param name="productcontext"></param>
        public void  SetProductContext(ProductContext productcontext)
	    {
		    // The context lands in a static property, so every later caller in the process that
		    // goes through LoginProductContext sees this value.
		    LoginProductContext.ProductContext = productcontext;
	    }

        /// <summary>
        /// 生成费用单
        /// </summary>
        /// <param name="rstHeader"></param>
        /// <param name="rstDetail"></param>
        /// <param name="ivtid"></param>
        /// <param name="errmsg"></param>
        /// <returns></returns>
        public bool ProduceFare(ADODB.Recordset rstHeader, ADODB.Recordset rstDetail, int ivtid, ref string errmsg)
        {
            try
            {
                FareBF bf = new FareBF();
                // Must run before Create, AddDetail and Save so the facade carries the logged-in
                // called context.
                LoginProductContext.SetContext(bf);//设置context
                Fare fare = (Fare)bf.Create();

                //生成费用单主表
                Hashtable htfaremap = GetHeaderMapping();
                // Header values go into row 0 of the header table that Create returned.
                DataRow drHeader = fare.fareHeader.InnerTable.Rows[0];

                foreach (string str in htfaremap.Keys)
                {
                    // Keys are fare column names and values are recordset field names, so for
                    // example the fare column csourcetype is filled from the recordset field
                    // cfrom. A field missing from the recordset throws and ends in errmsg.
                    drHeader[str] = rstHeader.Fields[htfaremap[str]].Value;
                }

                LoginService ls = new LoginService(LoginProductContext.ProductContext.calledContext);
                string connstring = ls.UserInfo.ConnString;
                // The code is built from the logged-in user's connection string and the header's
                // cvouchtype, so cvouchtype has to be set by this point.
                fare.fareHeader.ccode = Controller.BillComponent.GetFakeBillNumber(connstring, fare.fareHeader.cvouchtype, fare);

                fare.fareHeader.ivtid = ivtid;

                UFDataSet dsFare = fare as UFDataSet;

                //生成费用单从表
                htfaremap = GetDetailMapping();
                // Rewinds the detail recordset so every record is copied, whatever the cursor
                // position was before the call.
                rstDetail.MoveFirst();

                while (!rstDetail.EOF)
                {
                    // AddDetail returns the index of the new detail row; the drHeader variable is
                    // reused to point at that detail row.
                    int detailrowindex = bf.AddDetail(ref dsFare);
                    drHeader = fare.fareDetail.InnerTable.Rows[detailrowindex];

                    foreach (string str in htfaremap.Keys)
                    {
                        drHeader[str] = rstDetail.Fields[htfaremap[str]].Value;
                    }
                    
                    // Without MoveNext the loop would never reach EOF.
                    rstDetail.MoveNext();
                }

                //保存费用单
                bf.Save(ref dsFare);

                return true;
            }
            catch (Exception e)
            {
                // errmsg is written only on failure; on success it keeps whatever the caller
                // passed in.
                errmsg = "生成费用单时候失败！附加信息：" + e.Message;
                return false;
            }
        }

        /// <summary>
        /// Key is the fare header column, value the source recordset field. Most names match;
        /// csourcetype comes from cfrom, csourcecode from cfromvouchercode and ctowhich from
        /// cnextsystem. A new table is built on each call.
        /// </summary>
        private Hashtable GetHeaderMapping()
        {
            Hashtable ht = new Hashtable(100);
            ht.Add("ddate", "ddate");           //业务日期
            ht.Add("cdepcode", "cdepcode");     //部门编码
            ht.Add("cpersoncode", "cpersoncode");//个人编码
            ht.Add("ccuscode", "ccuscode");     //客户编码
            ht.Add("cexch_name", "cexch_name");//币种
            ht.Add("fexchrate", "fexchrate");   //汇率
            ht.Add("idec", "idec");             //保留小数
            ht.Add("bcal", "bcal");             //价格是否计算

            ht.Add("cmaker", "cmaker");         //填单人
            ht.Add("csourcetype", "cfrom");   //来源类型
            ht.Add("csourcecode", "cfromvouchercode"); //来源单号
            ht.Add("cgeneralordercode", "cgeneralordercode"); //总订单号
            ht.Add("ifrominvoice", "ifrominvoice");//自动生成
            ht.Add("cfaretype", "cfaretype");   //费用类型
            ht.Add("iversion", "iversion");     //版本
            ht.Add("ctowhich", "cnextsystem");  //对方系统

            //自定义字段
            ht.Add("cdefine1", "cdefine1");     //栏目一
            ht.Add("cdefine2", "cdefine2");     //栏目二
            ht.Add("cdefine3", "cdefine3");     //栏目三
            ht.Add("cdefine4", "cdefine4");     //栏目四
            ht.Add("cdefine5", "cdefine5");     //栏目五
            ht.Add("cdefine6", "cdefine6");     //栏目六
            ht.Add("cdefine7", "cdefine7");     //栏目七
            ht.Add("cdefine8", "cdefine8");     //栏目八
            ht.Add("cdefine9", "cdefine9");     //栏目九
            ht.Add("cdefine10", "cdefine10");   //栏目十
            ht.Add("cdefine11", "cdefine11");   //栏目十一
            ht.Add("cdefine12", "cdefine12");   //栏目十二
            ht.Add("cdefine13", "cdefine13");   //栏目十三
            ht.Add("cdefine14", "cdefine14");   //栏目十四
            ht.Add("cdefine15", "cdefine15");   //栏目十五
            ht.Add("cdefine16", "cdefine16");   //栏目十六

            return ht;
        }

        /// <summary>
        /// Key is the fare detail column, value the source recordset field. citemname comes from
        /// citem_name, citemcode from citem_code and objectid_source from objected_source; the
        /// custom fields here are cdefine22 to cdefine37, unlike the header's cdefine1 to
        /// cdefine16.
        /// </summary>
        private Hashtable GetDetailMapping()
        {
            Hashtable ht = new Hashtable(100);
            ht.Add("cinvcode", "cinvcode");     //存货
            ht.Add("fmoney", "fmoney");         //外币
            ht.Add("fnatmoney", "fnatmoney");   //本位币
            ht.Add("cordercode", "cordercode"); //订单号
            ht.Add("iversion", "iversion");     //版本

            ht.Add("citem_cname", "citem_cname");   //费用项目类型
            ht.Add("citem_class", "citem_class");
            ht.Add("citemname", "citem_name");      //费用项目
            ht.Add("citemcode", "citem_code");
            ht.Add("ccitem", "ccitem");             //项目
            ht.Add("ccitemclass", "ccitemclass");   //项目大类

            ht.Add("objectid_source", "objected_source");   //源单
            ht.Add("guid_source", "guid_source");

            //自定义字段
            ht.Add("cdefine22", "cdefine22");       //字段一
            ht.Add("cdefine23", "cdefine23");       //字段二
            ht.Add("cdefine24", "cdefine24");       //字段三
            ht.Add("cdefine25", "cdefine25");       //字段四
            ht.Add("cdefine26", "cdefine26");       //字段五
            ht.Add("cdefine27", "cdefine27");       //字段六
            ht.Add("cdefine28", "cdefine28");       //字段七
            ht.Add("cdefine29", "cdefine29");       //字段八
            ht.Add("cdefine30", "cdefine30");       //字段九
            ht.Add("cdefine31", "cdefine31");       //字段十
            ht.Add("cdefine32", "cdefine32");       //字段十一
            ht.Add("cdefine33", "cdefine33");       //字段十二
            ht.Add("cdefine34", "cdefine34");       //字段十三
            ht.Add("cdefine35", "cdefine35");       //字段十四
            ht.Add("cdefine36", "cdefine36");       //字段十五
            ht.Add("cdefine37", "cdefine37");       //字段十六

            return ht;
        }
    }
}
