/*
 * Makes sure a "BO" bill type with two history tables and their fields is registered in the
 * variation metadata tables, exposes one display category per table, and after analysis passes the
 * processed log id range to a stored procedure. The bill type constructor seeds the metadata
 * first, so registration happens before any other member is used. DisplayCategories wraps the
 * first two entries of VariationBillTables, and its index order must match the table order.
 * BillProcess reads the Id column of the log view and uses the base class Connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Runtime.InteropServices;
using SelsaRo.U8.Framework.ContextSrv;
using Selsaro.U8.Framework.VMG;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.Variation.History.BO
{
    /// <summary>
    /// BO单据的变更分析差异产生器。
    /// </summary>
    [Guid("DA444FF1-0151-3B1E-8F4C-2B22866D2CC3")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Serializable]
    public class BOVariationBillType : DBVariationBillType
    {
        /// <summary>
        /// Built on first access to DisplayCategories and reused on later calls; it stays null
        /// until then.
        /// </summary>
        private IVariationDisplayCategory[] _displaies;

        /// <summary>
        /// Passes the bill type name "BO" to the base class, then seeds the metadata rows for that
        /// name.
        /// </summary>
        public BOVariationBillType() : base("BO") 
        {
            NewBO();
        }

        /// <summary>
        /// 获取显示类别。
        /// </summary>
        /// <value>获取显示类别。</value>
        public override IVariationDisplayCategory[] DisplayCategories
        {
            get
            {
                // Only the first read builds the array, so every caller shares the same two
                // category instances.
                if (_displaies == null)
                {
                    _displaies = new IVariationDisplayCategory[2];
                    // Entry 0 wraps table 0 and entry 1 wraps table 1; with fewer than two tables
                    // in VariationBillTables this indexing throws.
                    _displaies[0] = new BOVariationDisplayCategory(VariationBillTables[0]);
                    _displaies[1] = new BOComponentVariationDisplayCategory(VariationBillTables[1]);
                }
                return _displaies;
            }
        }

        /// <summary>
        /// Checks for an existing "BO" type row first and leaves any existing configuration
        /// untouched; otherwise it replaces the two tables' metadata in a single SQL batch.
        /// </summary>
        protected void NewBO() 
        {
            SqlConnection conn = this.GetConnection();
            SqlCommand sqlCommand = new SqlCommand();
            sqlCommand.Connection = conn;
            sqlCommand.CommandText = "select billtypeid from variationbilltype where billtypename='BO'";
            SqlDataReader reader = sqlCommand.ExecuteReader();
            // Both paths close the reader before returning or reusing the command, because
            // SqlClient does not allow a second command on a connection while a reader is still
            // open on it.
            if (reader.Read()) 
            {
                reader.Close();
                return;
            }
            reader.Close();
            // Deletes field rows first, then table rows, then the type row, so leftovers from an
            // earlier partial setup are removed before the inserts. It then inserts the type row,
            // the two table rows and their field rows. @TableId is looked up by table name and
            // reassigned before each field group. BomId and OpComponentId are the key fields
            // (IsKey 1, Comparable 0), and every other field is comparable with no message.
            sqlCommand.CommandText = @"delete from variationbillfield where tableid in (select tableid from variationbilltable where tablename in ('bom_bomhistory','bom_opcomponenthistory'));"
            +"delete from variationbilltable where tablename in ('bom_bomhistory','bom_opcomponenthistory');"
            +"delete from variationbilltype where billtypename='BO';"
            +"declare @BillTypeId int;declare @TableId int;"
            +"Insert into variationbilltype(BillTypeName,Selected,Caption) Values(N'BO',0,'U8.WELNOREN.MO.MomLib.50349');"
            + "select @BillTypeId =billtypeid from variationbilltype where billtypename='BO';"
            + "Insert into variationbilltable(BillTypeId,TableName,Caption) Values(@BillTypeId,N'bom_bomhistory','U8.WELNOREN.MO.MomLib.50349');"
            + "Insert into variationbilltable(BillTypeId,TableName,Caption) Values(@BillTypeId,N'bom_opcomponenthistory','U8.WELNOREN.MO.MomLib.50216');"
            +"select @TableId = tableid from variationbilltable where tablename ='bom_bomhistory';"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BomId',1,0,0,0,N'');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BomType',0,1,0,0,N'U8.WELNOREN.VBInterface.00073');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Version',0,1,0,0,N'U8.WELNOREN.VBInterface.00047');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'VersionDesc',0,1,0,0,N'U8.WELNOREN.VBInterface.00048');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'VersionEffDate',0,1,0,0,N'U8.WELNOREN.VBInterface.00062');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'IdentCode',0,1,0,0,N'U8.WELNOREN.VBInterface.00049');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'IdentDesc',0,1,0,0,N'U8.WELNOREN.VBInterface.00050');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ParentScrap',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40162');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'Status',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40102');"
            + "select @TableId = tableid from variationbilltable where tablename ='bom_opcomponenthistory';"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'OpComponentId',1,0,0,0,N'');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'SortSeq',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40187');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'OpSeq',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40188');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ComponentId',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40189');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'EffBegDate',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40210');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'EffEndDate',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40211');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'FVFlag',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40208');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BaseQtyN',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40704');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'BaseQtyD',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40705');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'CompScrap',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40206');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ByproductFlag',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40214');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'OptionsId',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40217');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxUnitCode',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20767');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ChangeRate',0,1,0,0,N'U8.WELNOREN.SF.SfcLib.20764');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'AuxBaseQtyN',0,1,0,0,N'U8.WELNOREN.MO.MomLib.50763');"
            + "Insert into variationbillfield(TableId,FieldName,IsKey,Comparable,IsSendMessage,MessageMode,Caption) Values(@TableId,N'ProductType',0,1,0,0,N'U8.WELNOREN.BO.BomLib.40706');";
        
            // Runs the whole batch as one round trip; an error raised by any statement surfaces
            // here as an exception.
            sqlCommand.ExecuteNonQuery();
        }
    }

    [Serializable]
    internal class BOVariationDisplayCategory : VariationDisplayCategory
    {
        public BOVariationDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }

        /// <summary>
        /// The getter returns the formatted resource text. A value stored through the setter is
        /// never read back by this getter.
        /// </summary>
        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(
                    CResource.CreateResource("U8.WELNOREN.MO.MomLib.50349"));
            }
            // Stores the value in the base class only; it does not change what the getter returns.
            set
            {
                base.Caption = value;
            }
        }
    }

    [Serializable]
    internal class BOComponentVariationDisplayCategory : VariationDisplayCategory
    {
        public BOComponentVariationDisplayCategory(IVariationBillTable table)
            : base(table)
        {
        }

        /// <summary>
        /// Same pattern as the other category: a fixed resource caption for the component table,
        /// and the setter does not affect it.
        /// </summary>
        public override string Caption
        {
            get
            {
                return ResourceFormatter.Format(
                    CResource.CreateResource("U8.WELNOREN.MO.MomLib.50216"));
            }
            set
            {
                base.Caption = value;
            }
        }
    }
    /// <summary>
    /// 变更保存类
    /// </summary>
    [ComVisible(false)]
    public class BOHistorySaver : SQLHistorySaver
	{
	
	}
	/// <summary>
	/// 变更分析后处理
	/// </summary>
    [ComVisible(false)]
    public class BOAfterAnalysis : SQLAfterAnalysis
    {
        /// <summary>
        /// 变更分析后处理
        /// </summary>
        /// <param name="variationLog">日志Log表</param>
        public override void BillProcess(DataView variationLog)
        {
            int slogId = 0;
            int elogId = 0;
            // An empty view returns early; without this check, Count - 1 would give index -1 on
            // the next line.
            if (variationLog.Count == 0)
            {
                return;
            }
            // The start id comes from the last row and the end id from the first. For example, a
            // view holding Ids 30, 20, 10 in that order gives @v_slogid 10 and @v_elogid 30.
            slogId = Convert.ToInt32(variationLog[variationLog.Count - 1]["Id"]);
            elogId = Convert.ToInt32(variationLog[0]["Id"]);
            SqlCommand cmd = new SqlCommand();
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.CommandText = "Usp_BO_UpdHistoryData";
            // The command timeout is 360 seconds, which allows long runs of the procedure over
            // large log ranges.
            cmd.CommandTimeout = 360;
            cmd.Connection = Connection;
            SqlParameter param;
            param = cmd.Parameters.Add("@v_slogid", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            param = cmd.Parameters.Add("@v_elogid", SqlDbType.Int);
            param.Direction = ParameterDirection.Input;
            // Both parameters are declared as Int with Input direction before their values are
            // assigned by name; the names must match the procedure's parameter names.
            cmd.Parameters["@v_slogid"].Value = slogId;
            cmd.Parameters["@v_elogid"].Value = elogId;
            cmd.ExecuteNonQuery();
        }
    }
  
}
