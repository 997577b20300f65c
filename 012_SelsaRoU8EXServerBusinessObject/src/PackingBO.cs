/*
 * Builds, edits, checks, saves, drafts and deletes a packing list made of one header and its
 * detail rows, usually created from a consignment notice. The notice constructor copies the notice
 * header field by field and copies each notice row that persist reports as able to stock up and
 * that has no line closer; AppendNewRow later adds notice rows not yet present. The held Packing
 * data set is the shared state: Save and SaveAsDraft validate it through NullCheck and ValidCheck,
 * write it through a lazily created PackingPersist and then reload it by header id. The notice is
 * loaded on demand by EnsureConsignment for the delete check and for Finish, which raises packed
 * quantities and then saves.
 */
using System;
using System.Collections;
using System.Linq;
using SelsaRo.U8.EX.Server.Persist;
using SelsaRo.U8.Framework.DataModel;
using SelsaRo.U8.EX.Framework.ExceptionProNet;
using SelsaRo.U8.EX.Framework.DataModel;
using SelsaRo.U8.EX.Server.EAS;
using SelsaRo.U8.EX.Common;
namespace SelsaRo.U8.EX.Server.BusinessObject
{
    /// <summary>
    /// 商品装箱单业务类
    /// </summary>
    public class PackingBO : VoucherBOBase, IVoucherBO, IDraftableBO, IBO
    {
        //装箱单
        private Packing _packing;
        //发货通知单
        private Framework.DataModel.Consignment _consignment;
        //装箱单持久距
        private PackingPersist _persist;
        //单据体明细单必输字段
        private ArrayList _detailNotNullFields;
        /// <summary>
        /// 数据库中单据头表的名：PackingHeader
        /// </summary>
        protected override string HeaderTableName
        {
            get
            {
                // Save reads the header's original view through this same literal table name, so
                // the two strings must stay equal.
                return "PackingHeader";
            }
        }
        /// <summary>
        /// 数据库中单据体表的明明：PackingDetail
        /// </summary>
        protected override string DetailTableName
        {
            get
            {
                // Read by the base class; nothing in this class looks the detail table up by this
                // name.
                return "PackingDetail";
            }
        }
        #region Public Constructors
        /// <summary>
        /// 构造函数，
        /// 为RemoteObject使用GetDescription时使用
        /// </summary>
        /// <param name="login"></param>
        public PackingBO(LoginService login): base(login)
        {
        }

        /// <summary>
        /// 构造函数，指定DataModel实例进行账套处理
        /// </summary>
        /// <param name="login"></param>
        /// <param name="packing"></param>
        public PackingBO(LoginService login, Packing packing): base(login)
        {
            // The given data set is held as is, with nothing loaded, and the notice stays unset,
            // so EnsureConsignment will load it from the header's consignmentid when needed.
            _packing = packing;
        }
        #endregion
        /// <summary>
        /// 返回业务对象ID
        /// </summary>
        /// <returns></returns>
        public override string GetObjectID()
        {
            // The notice constructor writes this same string into the header's cvouchtype.
            return "EX31";
        }

        /// <summary>
        /// 明细必输项
        /// </summary>
        protected ArrayList DetailNotNullFields
        {
            get
            {
                // The list is built only on the first read and then reused by every later read.
                detailNotNullFields();
                return _detailNotNullFields;
            }
        }

        /// <summary>
        /// 构造函数，指定发货通知单，复制生成装箱单实例
        /// </summary>
        /// <param name="login"></param>
        /// <param name="consignment"></param>
        public PackingBO(LoginService login, Framework.DataModel.Consignment consignment)
            : base(login)
        {
            // The packing data set comes from persist with id -1 and is cast to Packing;
            // everything below overwrites its header and fills its detail from the notice.
            UFDataSet data = persist.GetData(-1);
            _packing = data as Packing;
            _consignment = consignment;
            PackingHeader header = _packing.packingHeader;
            ConsignmentHeader consignmentHeader = consignment.consignmentHeader;
            // Identity fields are set fresh rather than copied, so the result is a new record: a
            // new guid, id 0, version 1 and the creating user as maker.
            header.guid = Guid.NewGuid().ToString();
            header.id = 0;
            header.iversion = 1;
            header.cvouchtype = "EX31";
            header.cmaker = login.UserInfo.UserId;
            header.ddate = consignmentHeader.ddate;
            // The year is derived from the notice date, so header.ddate and header.iyear always
            // agree on a packing list built here.
            header.iyear = consignmentHeader.ddate.Year;
            // This link is what EnsureConsignment later uses to reload the notice for the delete
            // check and for Finish.
            header.consignmentid = consignmentHeader.id;
            header.bcal = consignmentHeader.bcal;
            header.bcanchangeprice = consignmentHeader.bcanchangeprice;
            // The draft flag is taken from the notice; Save later forces it to false and
            // SaveAsDraft to true.
            header.bdraft = consignmentHeader.bdraft;
            header.caportcode = consignmentHeader.caportcode;
            header.caportenglish = consignmentHeader.caportenglish;
            header.caportname = consignmentHeader.caportname;
            header.capprovalno = consignmentHeader.capprovalno;
            header.cbatchshipping = consignmentHeader.cbatchshipping;
            header.cblno = consignmentHeader.cblno;
            header.cboxdesc = consignmentHeader.cboxdesc;
            header.cbustype = consignmentHeader.cbustype;
            header.ccancelno = consignmentHeader.ccancelno;
            header.ccbvencode = consignmentHeader.ccbvencode;
            header.ccbvenname = consignmentHeader.ccbvenname;
            header.cchinesesummoney = consignmentHeader.cchinesesummoney;
            header.ccode = consignmentHeader.ccode;
            header.ccontainer = consignmentHeader.ccontainer;
            header.ccontainersize = consignmentHeader.ccontainersize;
            header.ccusabbname = consignmentHeader.ccusabbname;
            header.ccusaddress = consignmentHeader.ccusaddress;
            header.ccuscode = consignmentHeader.ccuscode;
            header.ccusdefine1 = consignmentHeader.ccusdefine1;
            header.ccusdefine2 = consignmentHeader.ccusdefine2;
            header.ccusdefine3 = consignmentHeader.ccusdefine3;
            header.ccusdefine4 = consignmentHeader.ccusdefine4;
            header.ccusdefine5 = consignmentHeader.ccusdefine5;
            header.ccusdefine6 = consignmentHeader.ccusdefine6;
            header.ccusdefine7 = consignmentHeader.ccusdefine7;
            header.ccusdefine8 = consignmentHeader.ccusdefine8;
            header.ccusdefine9 = consignmentHeader.ccusdefine9;
            header.ccusdefine10 = consignmentHeader.ccusdefine10;
            header.ccusdefine11 = consignmentHeader.ccusdefine11;
            header.ccusdefine12 = consignmentHeader.ccusdefine12;
            header.ccusdefine13 = consignmentHeader.ccusdefine13;
            header.ccusdefine14 = consignmentHeader.ccusdefine14;
            header.ccusdefine15 = consignmentHeader.ccusdefine15;
            header.ccusdefine16 = consignmentHeader.ccusdefine16;
            header.ccusenaddr1 = consignmentHeader.ccusenaddr1;
            header.ccusenaddr2 = consignmentHeader.ccusenaddr2;
            header.ccusenaddr3 = consignmentHeader.ccusenaddr3;
            header.ccusenaddr4 = consignmentHeader.ccusenaddr4;
            header.ccusenname = consignmentHeader.ccusenname;
            header.ccusname = consignmentHeader.ccusname;
            header.ccusoaddress = consignmentHeader.ccusoaddress;
            header.ccusordercode = consignmentHeader.ccusordercode;
            header.ccusperson = consignmentHeader.ccusperson;
            header.cdefine1 = consignmentHeader.cdefine1;
            header.cdefine2 = consignmentHeader.cdefine2;
            header.cdefine3 = consignmentHeader.cdefine3;
            header.cdefine4 = consignmentHeader.cdefine4;
            header.cdefine5 = consignmentHeader.cdefine5;
            header.cdefine6 = consignmentHeader.cdefine6;
            header.cdefine7 = consignmentHeader.cdefine7;
            header.cdefine8 = consignmentHeader.cdefine8;
            header.cdefine9 = consignmentHeader.cdefine9;
            header.cdefine10 = consignmentHeader.cdefine10;
            header.cdefine11 = consignmentHeader.cdefine11;
            header.cdefine12 = consignmentHeader.cdefine12;
            header.cdefine13 = consignmentHeader.cdefine13;
            header.cdefine14 = consignmentHeader.cdefine14;
            header.cdefine15 = consignmentHeader.cdefine15;
            header.cdefine16 = consignmentHeader.cdefine16;
            header.cdepcode = consignmentHeader.cdepcode;
            header.cdepname = consignmentHeader.cdepname;
            header.cengaddress1 = consignmentHeader.cengaddress1;
            header.cengaddress2 = consignmentHeader.cengaddress2;
            header.cengaddress3 = consignmentHeader.cengaddress3;
            header.cengaddress4 = consignmentHeader.cengaddress4;
            header.cenglishsummoney = consignmentHeader.cenglishsummoney;
            header.cexch_code = consignmentHeader.cexch_code;
            header.cexch_name = consignmentHeader.cexch_name;
            header.cfreightvencode = consignmentHeader.cfreightvencode;
            header.cfreightvenname = consignmentHeader.cfreightvenname;
            header.cgeneralordercode = consignmentHeader.cgeneralordercode;
            header.cincotermcode = consignmentHeader.cincotermcode;
            header.cincotermremark = consignmentHeader.cincotermremark;
            header.cinvgeneraldesc = consignmentHeader.cinvgeneraldesc;
            header.cinvoicecode = consignmentHeader.cinvoicecode;
            header.cmemos = consignmentHeader.cmemos;
            header.cordercusabbname = consignmentHeader.cordercusabbname;
            header.cordercuscode = consignmentHeader.cordercuscode;
            header.cordercusenname = consignmentHeader.cordercusenname;
            header.cordercusname = consignmentHeader.cordercusname;
            header.cpaycode = consignmentHeader.cpaycode;
            header.cpayname = consignmentHeader.cpayname;
            header.cpersoncode = consignmentHeader.cpersoncode;
            header.cpersonname = consignmentHeader.cpersonname;
            header.cprocesscode = consignmentHeader.cprocesscode;
            header.csccode = consignmentHeader.csccode;
            header.cscenname = consignmentHeader.cscenname;
            header.cscname = consignmentHeader.cscname;
            header.cshipno = consignmentHeader.cshipno;
            header.cshippersoncode = consignmentHeader.cshippersoncode;
            header.cshippersonname = consignmentHeader.cshippersonname;
            header.cshipvencode = consignmentHeader.cshipvencode;
            header.cshipvenname = consignmentHeader.cshipvenname;
            header.csono = consignmentHeader.csono;
            header.csportcode = consignmentHeader.csportcode;
            header.csportenglish = consignmentHeader.csportenglish;
            header.csportname = consignmentHeader.csportname;
            header.csscode = consignmentHeader.csscode;
            header.cssname = consignmentHeader.cssname;
            header.cstatexch_code = consignmentHeader.cstatexch_code;
            header.cstatexch_name = consignmentHeader.cstatexch_name;
            header.cstcode = consignmentHeader.cstcode;
            header.cstname = consignmentHeader.cstname;
            header.csvencode = consignmentHeader.csvencode;
            header.csvenname = consignmentHeader.csvenname;
            header.ctmcode = consignmentHeader.ctmcode;
            header.ctmname = consignmentHeader.ctmname;
            header.ctportcode = consignmentHeader.ctportcode;
            header.ctportenglish = consignmentHeader.ctportenglish;
            header.ctportname = consignmentHeader.ctportname;
            header.ctransport = consignmentHeader.ctransport;
            header.cunitenglish = consignmentHeader.cunitenglish;
            header.cunitname = consignmentHeader.cunitname;
            header.cunittel = consignmentHeader.cunittel;
            header.cverifier = consignmentHeader.cverifier;
            header.cverifystate = consignmentHeader.cverifystate;
            header.darrivedate = consignmentHeader.darrivedate;
            header.dconsignmentdate = consignmentHeader.dconsignmentdate;
            header.dendbrokerdate = consignmentHeader.dendbrokerdate;
            header.dlastedshippingdate = consignmentHeader.dlastedshippingdate;
            header.dtime = consignmentHeader.dtime;
            header.dverifierdate = consignmentHeader.dverifierdate;
            header.fcontainerqty = consignmentHeader.fcontainerqty;
            header.fexchrate = consignmentHeader.fexchrate;
            header.ffobsummoney = consignmentHeader.ffobsummoney;
            header.fgeneralcommoney = consignmentHeader.fgeneralcommoney;
            header.fgeneralcomrate = consignmentHeader.fgeneralcomrate;
            header.fgeneralcomremark = consignmentHeader.fgeneralcomremark;
            header.fgeneraloverflowitem = consignmentHeader.fgeneraloverflowitem;
            header.fgeneraloverflowrange = consignmentHeader.fgeneraloverflowrange;
            header.fgeneraltaxrate = consignmentHeader.fgeneraltaxrate;
            header.fnatfobsummoney = consignmentHeader.fnatfobsummoney;
            header.fnatgeneralcommoney = consignmentHeader.fnatgeneralcommoney;
            header.fnatsummoney = consignmentHeader.fnatsummoney;
            header.fstatsummoney = consignmentHeader.fstatsummoney;
            header.fsummoney = consignmentHeader.fsummoney;
            header.iaportid = consignmentHeader.iaportid;
            header.ibatchshippingid = consignmentHeader.ibatchshippingid;
            header.ibustypeid = consignmentHeader.ibustypeid;
            header.icanchangepriceid = consignmentHeader.icanchangepriceid;
            header.idec = consignmentHeader.idec;
            header.iincotermid = consignmentHeader.iincotermid;
            header.iprearriveday = consignmentHeader.iprearriveday;
            header.isportid = consignmentHeader.isportid;
            header.itmid = consignmentHeader.itmid;
            header.itportid = consignmentHeader.itportid;
            header.itransportid = consignmentHeader.itransportid;
            header.iverifystate = consignmentHeader.iverifystate;
            header.creceiveaddress = consignmentHeader.creceiveaddress;
            header.creceivecompany = consignmentHeader.creceivecompany;
            header.creceiveperson = consignmentHeader.creceiveperson;
            ConsignmentDetail consignmentDetail = consignment.consignmentDetail;
            PackingDetail detail = _packing.packingDetail;
            // Rows are tested one by one; a notice row whose clinecloser is anything but the empty
            // string is skipped, and a null value also differs from "" and is skipped.
            for (int i = 0; i < consignmentDetail.Count; i++)
            {
                ConsignmentDetailItem cdi = consignmentDetail[i];
                if (persist.InventoryCanStockUp(cdi.cinvcode)&& cdi.clinecloser=="")
                {
                    // AddNewRowFromConsignment only builds the row, so appending it here is what
                    // puts it in the detail.
                    PackingDetailItem pdi = AddNewRowFromConsignment(consignmentDetail[i]);
                    detail.AddPackingDetailItem(pdi);
                }
            }
            // SetProcessInfo runs once per row index after all rows are added, then once without
            // an index.
            for (int i = 0; i < _packing.packingDetail.Count; i++)
            {
                SetProcessInfo(i);
            }
            this.SetProcessInfo();
        }

        /// <summary>
        /// 根据发货通知单给装箱单行赋值
        /// </summary>
        /// <param name="cdi"></param>
        private PackingDetailItem AddNewRowFromConsignment(ConsignmentDetailItem cdi)
        {
            // The new item is not appended here; each caller adds it itself, after its own filters
            // have passed.
            PackingDetailItem pdi = _packing.packingDetail.NewPackingDetailItem();
            // A fresh row guid, autoid 0 and version 1 make the row a new record instead of a copy
            // of the notice row's identity.
            pdi.guids = Guid.NewGuid().ToString();
            pdi.autoid = 0;
            pdi.iversion = 1;
            // The notice row number is the key that TheRowCount and Finish use to match packing
            // rows back to notice rows.
            pdi.iconsignmentrowno = cdi.iconsignmentrowno;
            pdi.irowno = cdi.irowno;
            // Rows take the header id as it is now; in the notice constructor the header id was
            // set to 0 before any row is built.
            pdi.id = _packing.packingHeader.id;
            pdi.cbatch = cdi.cbatch;
            pdi.ccomunitcode = cdi.ccomunitcode;
            pdi.ccomunitname = cdi.ccomunitname;
            pdi.ccusinvcode = cdi.ccusinvcode;
            pdi.ccusinvname = cdi.ccusinvname;
            pdi.cdefine22 = cdi.cdefine22;
            pdi.cdefine23 = cdi.cdefine23;
            pdi.cdefine24 = cdi.cdefine24;
            pdi.cdefine25 = cdi.cdefine25;
            pdi.cdefine26 = cdi.cdefine26;
            pdi.cdefine27 = cdi.cdefine27;
            pdi.cdefine28 = cdi.cdefine28;
            pdi.cdefine29 = cdi.cdefine29;
            pdi.cdefine30 = cdi.cdefine30;
            pdi.cdefine31 = cdi.cdefine31;
            pdi.cdefine32 = cdi.cdefine32;
            pdi.cdefine33 = cdi.cdefine33;
            pdi.cdefine34 = cdi.cdefine34;
            pdi.cdefine35 = cdi.cdefine35;
            pdi.cdefine36 = cdi.cdefine36;
            pdi.cdefine37 = cdi.cdefine37;
            pdi.cenglishname = cdi.cenglishname;
            pdi.cenplural = cdi.cenplural;
            pdi.censingular = cdi.censingular;
            pdi.cfree1 = cdi.cfree1;
            pdi.cfree2 = cdi.cfree2;
            pdi.cfree3 = cdi.cfree3;
            pdi.cfree4 = cdi.cfree4;
            pdi.cfree5 = cdi.cfree5;
            pdi.cfree6 = cdi.cfree6;
            pdi.cfree7 = cdi.cfree7;
            pdi.cfree8 = cdi.cfree8;
            pdi.cfree9 = cdi.cfree9;
            pdi.cfree10 = cdi.cfree10;
            pdi.cinvdefine1 = cdi.cinvdefine1;
            pdi.cinvdefine2 = cdi.cinvdefine2;
            pdi.cinvdefine3 = cdi.cinvdefine3;
            pdi.cinvdefine4 = cdi.cinvdefine4;
            pdi.cinvdefine5 = cdi.cinvdefine5;
            pdi.cinvdefine6 = cdi.cinvdefine6;
            pdi.cinvdefine7 = cdi.cinvdefine7;
            pdi.cinvdefine8 = cdi.cinvdefine8;
            pdi.cinvdefine9 = cdi.cinvdefine9;
            pdi.cinvdefine10 = cdi.cinvdefine10;
            pdi.cinvdefine11 = cdi.cinvdefine11;
            pdi.cinvdefine12 = cdi.cinvdefine12;
            pdi.cinvdefine13 = cdi.cinvdefine13;
            pdi.cinvdefine14 = cdi.cinvdefine14;
            pdi.cinvdefine15 = cdi.cinvdefine15;
            pdi.cinvdefine16 = cdi.cinvdefine16;
            pdi.cincode = cdi.cincode;
            pdi.cinvaddcode = cdi.cinvaddcode;
            pdi.cinvcode = cdi.cinvcode;
            pdi.cinvname = cdi.cinvname;
            pdi.cinvstd = cdi.cinvstd;
            pdi.citem_class = cdi.citem_class;
            pdi.citem_cname = cdi.citem_cname;
            pdi.citemcode = cdi.citemcode;
            pdi.citemname = cdi.citemname;
            pdi.cmassunit = cdi.cmassunit;
            pdi.cmemo = cdi.cmemo;
            pdi.cordercode = cdi.cordercode;
            pdi.csacomunitcode = cdi.csacomunitcode;
            pdi.csacomunitname = cdi.csacomunitname;
            pdi.csaenplural = cdi.csaenplural;
            pdi.csaensingular = cdi.csaensingular;
            pdi.dprodate = cdi.dprodate;
            pdi.dshippingdate = cdi.dshippingdate;
            pdi.dvdate = cdi.dvdate;
            pdi.fchangrate = cdi.fchangrate;
            pdi.fnum = cdi.fnum;
            pdi.foverflowrange = cdi.foverflowrange;
            pdi.fquantity = cdi.fquantity;
            pdi.igrouptype = cdi.igrouptype;
            pdi.iid = cdi.iid;
            pdi.imassdate = cdi.imassdate;
            pdi.imassunitid = cdi.imassunitid;
            pdi.fgweight = cdi.fgweight;
            pdi.fgweights = cdi.fgweights;
            pdi.fnweight = cdi.fnweight;
            pdi.fnweights = cdi.fnweights;
            pdi.fpackqty = cdi.fpackqty;
            pdi.fvolume = cdi.fvolume;
            pdi.cmaterialsize = cdi.cmaterialsize;
            pdi.cpackinfo = cdi.cpackinfo;
            pdi.cpacksize = cdi.cpacksize;
            pdi.cvcomunitcode = cdi.cvcomunitcode;
            pdi.cvcomunitname = cdi.cvcomunitname;
            pdi.cvenplural = cdi.cvenplural;
            pdi.cvensigular = cdi.cvensigular;
            pdi.cvolumes = cdi.cvolumes;
            pdi.cwcomunitcode = cdi.cwcomunitcode;
            pdi.cwcomunitname = cdi.cwcomunitname;
            pdi.cwenplural = cdi.cwenplural;
            pdi.cwensigular = cdi.cwensigular;
            // The source link stores the notice row's guids together with a fixed object id
            // string, recording which row this line came from.
            pdi.guid_source = cdi.guids;
            pdi.objectid_source = "EX24";
            pdi.cciqcode = cdi.cciqcode;
            pdi.flength = cdi.flength;
            pdi.fwidth = cdi.fwidth;
            pdi.fheight = cdi.fheight;
            return pdi;
        }

        /// <summary>
        /// 发货通知单更新
        /// </summary>
        /// <param name="consignment"></param>
        public void AppendNewRow(Consignment consignment)
        {
            // Only the header version is reset here; the header fields copied from the notice are
            // left as they are.
            this._packing.packingHeader.iversion = 1;
            ConsignmentDetail consignmentdetail = consignment.consignmentDetail;
            for (int i = 0; i < consignmentdetail.Count; i++)
            {
                // A notice row is appended only when all four tests pass: no packing row yet has
                // its row number, its clinecloser is the empty string, its iststatus is 1 and
                // persist allows its inventory to stock up.
                if (this.TheRowCount(consignmentdetail[i].iconsignmentrowno) == 0 && consignmentdetail[i].clinecloser == "" && consignmentdetail[i].iststatus == 1 && persist.InventoryCanStockUp(consignmentdetail[i].cinvcode))
                {
                    PackingDetailItem packingdetailitem = AddNewRowFromConsignment(consignmentdetail[i]);
                    _packing.packingDetail.AddPackingDetailItem(packingdetailitem);
                }
            }
            for (int i = 0; i < _packing.packingDetail.Count; i++)
            {
                // SetProcessInfo runs for every row, old and new, but the no-index overload called
                // by the constructor is not called here.
                SetProcessInfo(i);
            }
        }

        /// <summary>
        /// Returns 0 or 1, never more, because the loop breaks on the first match; AppendNewRow
        /// uses it only as a presence test.
        /// </summary>
        private int TheRowCount(int rowno)
        {
            int n = 0;
            PackingDetail pd = this._packing.packingDetail;
            for (int i = 0; i < pd.Count; i++)
            {
                if (pd[i].iconsignmentrowno == rowno)
                {
                    n += 1;
                    break;
                }
            }
            return n;
        }
        #region properties
        /// <summary>
        /// 设定ID
        /// </summary>
        public int ID
        {
            set
            {
                // Replaces the held packing with the stored one for this id; a notice already held
                // in _consignment is kept, so EnsureConsignment will not reload it.
                _packing = persist.GetData(value) as Packing;
            }
        }

        /// <summary>
        /// 得到装箱单持久类
        /// </summary>
        private PackingPersist persist
        {
            get
            {
                // Created on the first use and then shared by every later call on this object.
                if (_persist == null)
                    _persist = new PackingPersist(login);
                return _persist;
            }
        }

        /// <summary>
        /// 得到单据体明细必输项
        /// </summary>
        private void detailNotNullFields()
        {
            if (_detailNotNullFields == null)
            {
                // Seven detail fields are required; NullCheck passes this list with the packing
                // detail to CommonBO.NullCheck.
                _detailNotNullFields = new ArrayList();
                _detailNotNullFields.Add("cinvcode");
                _detailNotNullFields.Add("cordercode");
                _detailNotNullFields.Add("dshippingdate");
                _detailNotNullFields.Add("ccomunitcode");
                _detailNotNullFields.Add("fquantity");
                _detailNotNullFields.Add("ccomunitname");
                _detailNotNullFields.Add("irowno");
            }

        }

        /// <summary>
        /// 数据集
        /// 加工时使用
        /// </summary>
        public override UFDataSet data
        {
            get
            {
                return _packing;
            }
            set
            {
                // Because of the as cast, a value that is not a Packing leaves _packing null.
                _packing = value as Packing;
            }
        }

        #endregion properties

        #region IVoucherBO Members
        /// <summary>
        /// 复制单据之前调用
        /// </summary>
        /// <returns></returns>
        protected override UFDataSet BeforeCopyVoucher()
        {
            return null;
        }

        public UFDataSet Create()
        {
            return null;
        }

        /// <summary>
        /// 修改时记录修改人和修改日期
        /// </summary>
        public void Modify()
        {
            // DateTime.Parse throws a FormatException when the login's operDate text is not a
            // date, and in that case the modifier is not recorded either.
            _packing.packingHeader.dmodifydate = DateTime.Parse(login.UserInfo.operDate);
            _packing.packingHeader.cmodifier = UserName;
        }

        public override  void Save(string accessory)
        {
        }

        public override void Save()
        {
            // The draft flag is cleared and the time is taken from the server clock before
            // validation, so these changes stay in memory even when Validate throws.
            _packing.packingHeader.bdraft = false;
            _packing.packingHeader.dtime = DateTime.Now;
            for (int i = 0; i < _packing.packingDetail.Count; i++)
            {
                _packing.packingDetail[i].guids = _packing.packingDetail[i].guids;
            }
            try
            {
                // The header's original view is used to decide between a plain save and one that
                // first clears the draft's error record.
                UFDataView dv = _packing.Tables["PackingHeader"].OriginalView;
                // An empty original view is treated as a new document: it is validated and saved
                // with no draft cleanup.
                if (dv.Count == 0)
                {
                    Validate();
                    persist.Save(_packing);
                }
                else
                {
                    Validate();
                    // The stored draft flag, not the in-memory one that was just set to false,
                    // decides the cleanup; a DBNull value counts as not a draft.
                    if (((dv[0]["bdraft"] != DBNull.Value) && (bool.Parse(dv[0]["bdraft"].ToString())) == true))
                    {
                        // The draft error record for this header id is removed before the document
                        // is saved as a normal record.
                        persist.DeleteDraftErr(_packing.packingHeader.id);
                    }
                    persist.Save(_packing);
                }
                // The held data set is replaced with a fresh read by header id, so later calls
                // work on what persist stored.
                _packing = persist.GetData(_packing.packingHeader.id) as Packing;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// 数据校验
        /// </summary>
        private void Validate()
        {
            // All findings go into one exception, so a failing NullCheck does not stop ValidCheck
            // from running and the caller sees both sets of errors at once.
            UFBizException exceptions = new UFBizException();
            try
            {
                NullCheck();
            }
            catch (UFBizException ne)
            {
                exceptions.AddInnerUFBizException(ne);
            }
            try
            {
                ValidCheck();
            }
            catch (UFBizException ve)
            {
                exceptions.AddInnerUFBizException(ve);
            }
            //校验抛异常
            if (exceptions.Errors.Count > 0 || exceptions.InnerUFBizExceptions.Count > 0)
            {
                // Thrown only when errors or inner exceptions were collected; with none the method
                // returns and saving goes on.
                throw exceptions;
            }
        }

        //单据体必输项校验
        private void NullCheck()
        {
            UFBizException exceptions = new UFBizException();
            CommonBO cbo = new CommonBO();
            try
            {
                // An exception from CommonBO.NullCheck is wrapped as an inner exception of a new
                // one, which Validate then wraps again.
                cbo.NullCheck(_packing.packingDetail, DetailNotNullFields);
            }
            catch (UFBizException ne)
            {
                exceptions.AddInnerUFBizException(ne);
            }
            //校验抛异常
            if (exceptions.Errors.Count > 0 || exceptions.InnerUFBizExceptions.Count > 0)
            {
                throw exceptions;
            }
        }

        //单据体合法性校验
        private void ValidCheck()
        {
            UFBizException exceptions = new UFBizException();
            int row = 0;
            // Each row is checked for both weight pairs, so one row can add two errors, and the
            // loop goes on through all rows before throwing.
            foreach (PackingDetailItem pdi in _packing.packingDetail)
            {
                // Equal weights pass; only a gross weight below the net weight fails. For example,
                // fgweight 5 with fnweight 6 on the third row adds one error for fgweight with row
                // index 2.
                if (pdi.fgweight < pdi.fnweight)
                {
                    exceptions.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.Packing.GrossWeightSmallThanNetWeit",
                        "CreditDetail", "fgweight", row));
                }

                if (pdi.fgweights < pdi.fnweights)
                {
                    exceptions.AddInnerUFBizException(
                        new UFBizException("", "", "SelsaRo.U8.EX.Packing.GrossWeightsSmallThanNetWeits",
                        "CreditDetail", "fgweights", row));
                }
                // The row index is zero-based and follows the detail's enumeration order.
                row++;
            }

            //校验抛异常
            if (exceptions.Errors.Count > 0 || exceptions.InnerUFBizExceptions.Count > 0)
            {
                throw exceptions;
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public override void Delete()
        {
            if (_packing.packingHeader.bdraft == true)
            {
                // The draft error record is removed before DeleteCheck, so it is removed even if
                // the check then blocks the delete.
                persist.DeleteDraftErr(_packing.packingHeader.id);
            }
            DeleteCheck();
            // The header's ufts value is passed together with the id to persist.Delete.
            persist.Delete(_packing.packingHeader.id, _packing.packingHeader.ufts);
        }

        private void EnsureConsignment()
        {
            if (_consignment == null)
            {
                // The notice is read by the header's consignmentid only when none is held yet; a
                // notice held from the constructor is reused.
                ConsignmentPersist cp = new ConsignmentPersist(login);
                _consignment = cp.GetData(_packing.packingHeader.consignmentid) as Consignment;
            }
        }

        /// <summary>
        /// 删除单据时的校验
        /// </summary>
        private void DeleteCheck()
        {
            EnsureConsignment();
            // isnull maps a null clinecloser to the empty string, so only rows that really have a
            // closer are selected, and rows are read from the whole notice, not just the ones on
            // this packing list.
            UFDataRow[] closedRows = _consignment.consignmentDetail.Select(" isnull(clinecloser,'') <> '' ", "", UFDataViewRowState.CurrentRows);
            if (closedRows != null && closedRows.Length > 0)
            {
                // A single closed line anywhere on the notice blocks the delete.
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.DeleteErrForLineClosed");
            }
        }

        /// <summary>
        /// 复制单据明细之前调用
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        protected override int BeforeCopyLine(int row)
        {
            // An index equal to or past the row count throws before anything is cloned.
            if (row >= _packing.packingDetail.Count)
                throw new UFBizException("", "", "SelsaRo.U8.EX.Common.CopyLine.UnExist");
            // The clone gets a new guid, autoid 0 and version 1 so it is saved as a new row and
            // not as the source row; the method then returns the last index in the detail.
            PackingDetailItem pdi = _packing.packingDetail.Colone(_packing.packingDetail[row]);
            pdi.autoid = 0;
            pdi.guids = Guid.NewGuid().ToString();
            pdi.iversion = 1;
            return _packing.packingDetail.Count - 1;
        }

        /// <summary>
        /// 单据体添加行操作
        /// </summary>
        /// <returns></returns>
        protected override int BeforeAddDetail()
        {
            // The blank row gets the current header id, a new guid, autoid 0 and version 1, and is
            // appended. With three existing rows the returned index is 3, the new row.
            PackingDetailItem pdi = _packing.packingDetail.NewPackingDetailItem();
            pdi.id = _packing.packingHeader.id;
            pdi.guids = Guid.NewGuid().ToString();
            pdi.autoid = 0;
            pdi.iversion = 1;
            _packing.packingDetail.AddPackingDetailItem(pdi);
            return _packing.packingDetail.Count - 1;
        }

        /// <summary>
        /// 删除行操作
        /// </summary>
        /// <param name="row"></param>
        public void RemoveDetail(int row)
        {
            // Deletion is by position, so the indexes of all later rows shift down by one.
            _packing.packingDetail.DeletePackingDetailItem(row);
        }

        #endregion

        #region IDraftableBO Members

        /// <summary>
        /// 保存为草稿临时的范围
        /// </summary>
        /// <param name="accessory"></param>
        public void SaveAsDraft(string accessory)
        {
            try
            {
                // Validation errors do not stop a draft: their message is stored in cDraftMsg and
                // saving goes on.
                Validate();
            }
            catch (UFBizException e)
            {
                _packing.cDraftMsg = e.Message;
            }
            // The draft flag is set after validation, so it is true whether or not validation
            // failed.
            _packing.packingHeader.bdraft = true;
            UFDataSet data = _packing;
            for (int i = 0; i < _packing.packingDetail.Count; i++)
            {
                // Every row gets a new guid in the N format, 32 hex digits without hyphens, each
                // time a draft is saved.
                _packing.packingDetail[i].guids = Guid.NewGuid().ToString("N");
            }

            string accessoryTypeID, congfigAccessory;
            // The accessory type is the first non-empty accessory value found among the detail
            // rows in detail order.
            accessoryTypeID = (from a in _packing.packingDetail
                               where a.accessory.Length > 0
                               select a.accessory).FirstOrDefault<string>();
            if (accessoryTypeID == null || accessoryTypeID.Length == 0)
            {
                // With no row naming one, the commodity accessory type's ID is used.
                accessoryTypeID = EAccessoryType.CommodityAccessory.ID;
            }
            congfigAccessory = EAccessory.GetEAccessory(accessoryTypeID).Text;

            // A non-empty configured text for the chosen accessory type selects the save that runs
            // BeforeSaveDraft with the accessory argument, whether the draft is new and the login
            // context.
            if (congfigAccessory != null && congfigAccessory.Length > 0)
            {
                persist.SaveAsDraft(ref data,
                    (packing, isNew) =>
                    {
                        return persist.BeforeSaveDraft(packing as Packing, accessory, isNew, new CurrentBO().GetLoginContext());
                    });
            }
            else
            {
                // With no configured text the draft is saved without that callback, so the
                // accessory argument is not used.
                persist.SaveAsDraft(ref data);
            }
            // The draft is reread by header id so the held data set matches what persist stored.
            _packing = persist.GetData(_packing.packingHeader.id) as Packing;
        }
        void IBO.Save(UFBizException errState)
        {
        }
        #endregion

        /// <summary>
        /// 完工
        /// </summary>
        public void Finish()
        {
            // Finish raises each line's packed quantity to the stock-up quantity of its notice row
            // and never lowers it. A null fstockupqty counts as 0. For example, fpackqty 8 with
            // fstockupqty 10 becomes 10, while 12 stays 12. The notice is loaded if not already set.
            EnsureConsignment();
            for (int i = 0; i < _packing.packingDetail.Count; i++)
            {
                PackingDetailItem pdi = _packing.packingDetail[i];
                decimal tzh = new decimal(0);
                // Notice rows are matched by iconsignmentrowno and the search stops at the first
                // match; with no matching row tzh stays 0, so the packed quantity is left
                // unchanged unless it is below zero.
                foreach (UFDataRow cdi in _consignment.consignmentDetail.Rows)
                {
                    if (pdi.iconsignmentrowno == Convert.ToInt32(cdi["iconsignmentrowno"]))
                    {
                        if (cdi["fstockupqty"] == DBNull.Value)
                        {
                            tzh = new decimal(0);
                            break;
                        }
                        else
                        {
                            tzh = Convert.ToDecimal(cdi["fstockupqty"]);
                            break;
                        }
                    }
                }
                if (pdi.fpackqty < tzh)
                {
                    pdi.fpackqty = tzh;
                }
            }
            // Save clears the draft flag, validates and persists, so a weight check failure throws
            // after the packed quantities have already been raised in memory.
            Save();
        }
    }
}
