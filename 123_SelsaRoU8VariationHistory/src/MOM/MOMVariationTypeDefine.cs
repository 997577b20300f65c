/*
 * Registers the MOM bill type for variation tracking and describes its two history tables and
 * their fields. Constructing MOMVariationBillType runs NewMOM once. If the variationbilltype table
 * has no row named MOM, NewMOM seeds the type, table and field metadata in one SQL batch.
 * DisplayCategories then pairs each loaded bill table with a category whose caption is read from a
 * resource key. Both category classes ignore assigned captions when they are read back, so the
 * resource text is always what is shown.
 */
using System;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.InvokeService;
using Selsaro.U8.Framework.VMG;
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Variation.History.MOM
{
    /// <summary>
    /// The fixed Guid keeps the COM class id stable across builds, so changing it would break
    /// clients that registered the old id.
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("DA444FF1-0151-3B1E-8F4C-2B22866D2CC2")]
    [Serializable]
    public class MOMVariationBillType : DBVariationBillType
    {
        /// <summary>
        /// Built on the first read of DisplayCategories and reused afterwards.
        /// </summary>
        private IVariationDisplayCategory[] _displaies = null; 
        
        public MOMVariationBillType()
          : base("MOM")
        {
            // Runs after base("MOM") has finished, so anything NewMOM uses from the base, such as
            // GetConnection, is already set up. Every construction costs at least one database
            // query.
            NewMOM();
        }

        public override IVariationDisplayCategory[] DisplayCategories
        {
            get
            {
                // Built lazily, so VariationBillTables is read only when categories are first
                // needed. It must then hold at least two tables, or the index 1 access throws.
                if (_displaies == null)
                {
                    _displaies = new IVariationDisplayCategory[2];
                    // Index 0 gets the category whose caption key, 50462, matches the seeded
                    // mom_orderdetailHistory table. Index 1 gets the one whose key, 50464, matches
                    // mom_moallocatehistory. Swapping the table order would give each table the
                    // other's caption.
                    _displaies[0] = new MOMVariationDisplayCategory(this.VariationBillTables[0]);
                    _displaies[1] = new MOAllocateVariationDisplayCategory(this.VariationBillTables[1]);
                }
                return _displaies;
            }
        }

        /// <summary>
        /// Seeds the metadata only when no MOM bill type row exists, so later constructions leave
        /// edited rows alone. Field rows for the two table names decide what is keyed and compared
        /// for each history table.
        /// </summary>
        protected void NewMOM()
        {
            SqlConnection source = GetConnection();
            SqlCommand command = new SqlCommand();
            command.Connection = source;
            // The check is only on the bill type name. Leftover table or field rows for these
            // table names are handled by the deletes in the batch below.
            command.CommandText = "select billtypeid from variationbilltype where billtypename='MOM'";
            SqlDataReader sdr = command.ExecuteReader();
            if (sdr.Read())
            {
                // The reader is closed before returning, and again before the batch below reuses
                // the command. A SqlConnection without multiple active result sets rejects a new
                // command while a reader is still open.
                sdr.Close();
                return;
            }
            sdr.Close();
            // Deletes run from field rows to table rows to the type row, because each level is
            // found through the level above it. Field rows must go while their tables can still be
            // found by name. Clearing first means a partial earlier seed cannot leave duplicate
            // rows. After the type insert, @BillTypeId is read back by name. @TableId is set once
            // for mom_orderdetailHistory and again for mom_moallocatehistory, so each group of
            // inserts lands on the table selected just before it. In each table, the first field
            // (MoDId, then AllocateId) is the only key, with IsKey 1, Comparable 0 and an empty
            // caption. Every other field has Comparable 1 and a resource key as its caption. Every
            // field in the batch has IsSendMessage 0 and MessageMode 0. Names such as Qty, WhCode
            // and QcFlag appear under both tables; their rows differ only by TableId.
            command.CommandText = 
"delete from variationbillfield where tableid in (select tableid from variationbilltable where tablename in ('mom_orderdetailHistory','mom_moallocatehistory'));" +
"delete from variationbilltable where tablename in ('mom_orderdetailHistory','mom_moallocatehistory');" +
"delete from variationbilltype where billtypename='MOM';" +
"declare @BillTypeId int;" +
"declare @TableId int;" +
"Insert into variationbilltype(BillTypeName,Selected,Caption) Values(N'MOM',0,'U8.WELNOREN.MO.MomLib.50462');" +
"select @BillTypeId =billtypeid from variationbilltype where billtypename='MOM';" +
"Insert into variationbilltable(BillTypeId,TableName,Caption) Values(@BillTypeId,N'mom_orderdetailHistory','U8.WELNOREN.MO.MomLib.50462');" +
"Insert into variationbilltable(BillTypeId,TableName,Caption) Values(@BillTypeId,N'mom_moallocatehistory','U8.WELNOREN.MO.MomLib.50464');" +
"select @TableId = tableid from variationbilltable where tablename ='mom_orderdetailHistory';" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'MoDId',1,0,0,0,N'');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'MoTypeId',0,1,0,0,N'U8.WELNOREN.MQ.MrpLib.60047');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'FUSD',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50105');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'FUCD',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50106');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'LUSD',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50107');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'LUCD',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50108');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Qty',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20658');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'MrpQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50031');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxUnitCode',0,1,0,0,N'U8.WELNOREN.MP.MpsLib.10081');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50444');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ChangeRate',0,1,0,0,N'U8.WELNOREN.MP.MpsLib.10080');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'MoLotCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50032');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'WhCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50033');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'MDeptCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50018');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'DeclaredQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50201');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'QualifiedInQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50202');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Status',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40102');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BomId',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50349');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'RoutingId',0,1,0,0,N'U8.ECN.EcnType.Routing');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'SfcFlag',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50756');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'QcFlag',0,1,0,0,N'U8.SFC.OpStatus.Declare');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'RelsDate',0,1,0,0,N'U8.WELNOREN.EC.EcnLib.30317');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'RelsUser',0,1,0,0,N'U8.WELNOREN.EC.EcnLib.30315');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'CloseDate',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50755');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'LeadTime',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50754');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'OpScheduleType',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50449');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'WIPType',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50174');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'SupplyWhCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50175');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ReasonCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50753');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'PartProLineDId',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50752');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'DailyQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50024');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxDailyQty',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20766');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Days',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50025');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'WcId',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50020');" +
"select @TableId = tableid from variationbilltable where tablename ='mom_moallocatehistory';" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AllocateId',1,0,0,0,N'');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'SortSeq',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40170');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'OpSeq',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40188');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ComponentId',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50254');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'FVFlag',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40207');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BaseQtyN',0,1,0,0,N'U8.WELNOREN.EC.EcnLib.30450');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BaseQtyD',0,1,0,0,N'U8.WELNOREN.EC.EcnLib.30451');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ParentScrap',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40162');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'CompScrap',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40206');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Qty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50169');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'IssQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50761');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'DeclaredQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50201');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'StartDemDate',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50759');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'EndDemDate',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50760');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'WhCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50175');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'LotNo',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50167');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'WIPType',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50174');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ByproductFlag',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40214');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'QcFlag',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20095');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Offset',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40212');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'InvCode',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50215');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free1',0,1,0,0,N'U8.BOM.ErrorDataSet.Free1');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free2',0,1,0,0,N'U8.BOM.ErrorDataSet.Free2');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free3',0,1,0,0,N'U8.BOM.ErrorDataSet.Free3');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free4',0,1,0,0,N'U8.BOM.ErrorDataSet.Free4');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free5',0,1,0,0,N'U8.BOM.ErrorDataSet.Free5');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free6',0,1,0,0,N'U8.BOM.ErrorDataSet.Free6');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free7',0,1,0,0,N'U8.BOM.ErrorDataSet.Free7');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free8',0,1,0,0,N'U8.BOM.ErrorDataSet.Free8');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free9',0,1,0,0,N'U8.BOM.ErrorDataSet.Free9');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Free10',0,1,0,0,N'U8.BOM.ErrorDataSet.Free10');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxUnitCode',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20767');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ChangeRate',0,1,0,0,N'U8.WELNOREN.EC.EcnLib.30680');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxBaseQtyN',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50763');" +
"Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxQty',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50762');";

            // The whole script goes to the server as one batch, so the declared variables stay in
            // scope across its statements.
            command.ExecuteNonQuery();
        }

        /// <summary>
        /// Refreshes the shared client user context, then copies its token into a logical context
        /// built here. The refresh has to come first so the token read afterwards is the refreshed
        /// one.
        /// </summary>
        public void Init()
        {
            LogicalContext lctx = new LogicalContext();
            // UserContext and its calledContext are created before use, because the token
            // assignment below goes through both of them.
            lctx.UserContext = new Context();
            lctx.UserContext.calledContext = new CalledContext();
            ClientUserContext.Instance.RefreshContext();
            lctx.UserContext.calledContext.token = ClientUserContext.Instance.Context.token;
        }
    }
    /// <summary>
    /// Display category for the order detail history table. Its caption comes from the same
    /// resource key that NewMOM stores for the bill type and for mom_orderdetailHistory.
    /// </summary>
    [Serializable]
    class MOMVariationDisplayCategory : VariationDisplayCategory
    {
        public MOMVariationDisplayCategory(IVariationBillTable table)
            : base(table)
        { }
        /// <summary>
        /// The getter formats the resource on every read and never returns the stored base value. A
        /// value assigned through the setter is kept by the base but is not what this property
        /// shows.
        /// </summary>
        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(CResource.CreateResource("U8.WELNOREN.MO.MomLib.50462"));
            }
            set
            {
                base.Caption = value;
            }
        }
    }
    /// <summary>
    /// Display category for the allocation history table. Its caption key matches the one that
    /// NewMOM stores for mom_moallocatehistory.
    /// </summary>
    [Serializable]
    class MOAllocateVariationDisplayCategory : VariationDisplayCategory
    {
        public MOAllocateVariationDisplayCategory(IVariationBillTable table)
            : base(table)
        { }
        /// <summary>
        /// As in MOMVariationDisplayCategory, reads always return the formatted resource text, and
        /// assignments are forwarded to the base only.
        /// </summary>
        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(CResource.CreateResource("U8.WELNOREN.MO.MomLib.50464"));
            }
            set
            {
                base.Caption = value;
            }
        }
    }
}
