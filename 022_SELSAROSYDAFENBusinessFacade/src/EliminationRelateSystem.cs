/*
 * Manages one firm's elimination relations: each call builds its own access or rules object from
 * the firm ID and the connection string kept by SystemBase, and uses it for a single operation.
 * Create and update copy a positional ArrayList into rows of an EliminationRelateData table. Row 0
 * is always the parent relation, and row 1 holds child-item data only when the include flag is not
 * "0". Update first reads the stored rows by ID and edits them in place before handing the set on.
 * The paged list reads its page size once in the constructor, then fills a state-name column from
 * the numeric State value.
 */
using System;
using System.Collections;
using System.Resources;
using System.Text;
using System.Data;
using SELSARO.SYDAFEN.SystemFramework;
using SELSARO.SYDAFEN.SystemFramework.UserException;
using SELSARO.SYDAFEN.Common.Resources;
using SELSARO.SYDAFEN.Common.Data;
using SELSARO.SYDAFEN.DataAccess;
using SELSARO.SYDAFEN.BusinessRules;

namespace SELSARO.SYDAFEN.BusinessFacade
{
    /// <summary>
    /// 抵消关系Facade
    /// </summary>
    public class EliminationRelateSystem : SystemBase
    {
        /// <summary>
        /// Supplies the localized messages that the ApplicationAssert checks below show when an ID
        /// or page number is rejected.
        /// </summary>
        ResourceManager resMgr = SYDAFENResources.SYDAFENRes().SYDAFENResMgr;      
        //一页有多少行
        private int  nLineNumPerPage;
        //企业注册号
        private string myFirmID;
        //access the firmid
        public string AccessFirmID
        {
            get { return myFirmID; }
            // Every later call builds its access object from this field, so changing it redirects
            // all following reads and writes to another firm.
            set { myFirmID = value; }
        }

		  /// <summary>
		  /// Constructor
		  /// </summary>
        public EliminationRelateSystem(string FirmID, string AccConnStr):base(AccConnStr)
        {
            myFirmID = FirmID;
            // The page size is read from system parameters only once per instance.
            // RetrieveEliminationRelateList then passes this cached value to every paged query, so
            // later parameter changes are not seen here.
            nLineNumPerPage = new SYDAFENSysParaSystem(GetAccConnStr()).LineNumPerPage;
        }

        /// <summary>
        /// 添加一组抵消关系
        /// </summary>
        /// <param name="paramlist">往抵消关系表添加抵消关系所需要参数集合</param>
        /// <returns>是否添加成功</returns>
        public bool CreateEliminationRelate( ArrayList paramlist )
        {   
            //创建一个空的抵消关系集合           
            EliminationRelateData erData = new EliminationRelateData();
            // The typed data set already defines the EliminationRelate table and its columns, so
            // NewRow below gets that schema without any setup.
            DataTable erDataTable = erData.Tables["EliminationRelate"];
            //创建一个新的数据行
            DataRow erRow = erDataTable.NewRow();
            // Layout of paramlist for create: 0 name, 1 debtor item code, 2 lender item code, 3
            // balance handling, 4 include flag. When the flag is not "0", entries 5 to 7 hold the
            // child name, debtor code and lender code.
            erRow["EliminationRelateName"] = paramlist[0];
            erRow["DebtorItemCode"] = paramlist[1];
            erRow["LenderItemCode"] = paramlist[2];
            erRow["BanlanceDeal"] = paramlist[3];
            // Only the exact text "0" gives false. Any other text, such as "1" or "2", sets
            // IsInclude to true.
            if(paramlist[4].ToString().Equals("0"))//增加非、互
            {
                erRow["IsInclude"] = false;
            }
            else
            {
                erRow["IsInclude"] = true;
            }
            // The parent row is added first so it becomes row 0, the same position
            // UpdateEliminationRelate reads as the parent.
            erDataTable.Rows.Add( erRow );
            // With a non-"0" flag the list must hold at least eight entries, or paramlist[5]
            // throws ArgumentOutOfRangeException before anything is inserted.
            if ( !paramlist[4].ToString().Equals("0") ) //增加子科目信息
            {
                // The child row only gets a name and the two item codes; BanlanceDeal, IsInclude
                // and ChildID are left unassigned.
                erRow = erDataTable.NewRow();
                erRow["EliminationRelateName"] = paramlist[5];
                erRow["DebtorItemCode"] = paramlist[6];
                erRow["LenderItemCode"] = paramlist[7];
                erDataTable.Rows.Add( erRow );
            }

            EliminationRelate er = new EliminationRelate( myFirmID, GetAccConnStr() );
            // Insert receives the whole set with one or two added rows, and its boolean is
            // returned unchanged.
            return er.Insert( erData );
        }

        /// <summary>
        /// 修改一组抵消关系
        /// </summary>
        /// <param name="paramlist">修改参数集合</param>
        /// <returns>修成成功返回True</returns>
        public bool UpdateEliminationRelate( ArrayList paramlist )
        {            
            // Layout of paramlist for update: 0 ID, 1 name, 2 debtor code, 3 lender code, 4
            // balance handling, 5 include flag, 6 stamp, 7 to 9 child name, debtor code and lender
            // code. This check only requires non-empty text; Convert.ToInt32 below still throws
            // FormatException on non-numeric text, and RetrieveEliminationRelateByID rejects zero
            // or less.
            ApplicationAssert.CheckCondition(paramlist[0].ToString().Length > 0, resMgr.GetString("Relate.IDError"), ApplicationAssert.LineNumber);  
               
            //生成一个抵消内容数据集           
            EliminationRelateData erData = new EliminationRelateData();
            //获取父项
            erData = RetrieveEliminationRelateByID( Convert.ToInt32(paramlist[0]) );
            // The loaded rows are edited in place, so after the steps below they carry
            // DataRowState Modified, Added or Deleted when handed to Update.
            DataTable erDataTable = erData.Tables["EliminationRelate"];
            //如果为空
            if( erDataTable.Rows.Count == 0 )
            {
                // An ID that matches no stored row raises a CommonException filled in from its
                // error number, rather than returning false.
                CommonException myException=new CommonException();
                myException.FindErrorByNumber(3518);
                throw myException;
            }
            //取父项
            DataRow erRow = erDataTable.Rows[0];
            // Row 0 is treated as the parent, so the order of rows returned by
            // GetEliminationRelateByID decides which record is overwritten.
            erRow["EliminationRelateName"] = paramlist[1];
            erRow["DebtorItemCode"] = paramlist[2];
            erRow["LenderItemCode"] = paramlist[3];
            erRow["BanlanceDeal"] = paramlist[4];
            // Same rule as on create: only "0" clears IsInclude.
            if(paramlist[5].ToString()=="0")//增加非、互
            {
                erRow["IsInclude"] = false;
            }
            else
            {
                erRow["IsInclude"] = true;
            }

            if ( !paramlist[5].ToString().Equals("0")) //增加子科目信息
            {
                // A count of 1 means only the parent is loaded, so a blank row is appended;
                // otherwise the existing row 1 is reused. For example, two loaded rows with flag
                // "1" overwrite row 1 instead of adding a third.
                if(erDataTable.Rows.Count == 1)//没有子项
                {//增加一个空行，用于添加新增子项信息
                    erRow = erDataTable.NewRow();
                    erDataTable.Rows.Add( erRow ); 
                }
                else//有子项
                {
                    erRow = erDataTable.Rows[1];
                }
                //新增修改信息至新子项
                erRow["EliminationRelateName"] = paramlist[7];
                erRow["DebtorItemCode"] = paramlist[8];
                erRow["LenderItemCode"] = paramlist[9];
                // Row 1, new or reused, gets the ID of the relation being edited from
                // paramlist[0].
                erRow["ChildID"] = paramlist[0];
            }
            else 
            {
                if (erDataTable.Rows.Count == 2) //有子项，抵消方法改为条件
                {//删除子项行
                    // With flag "0" and exactly two rows, row 1 is marked Deleted so the removal
                    // can be written back; with one row nothing changes.
                    erDataTable.Rows[1].Delete();
                }
            }
            EliminationRelate er = new EliminationRelate( myFirmID, GetAccConnStr() );
            // The stamp from paramlist[6] is passed along with the edited set, and Update's result
            // is returned as is.
            return er.Update( erData,paramlist[6].ToString() );
        }

        /// <summary>
        /// 根据标识查询抵消关系
        /// </summary>
        /// <param name="eliminationRelateID">抵消关系标识</param>
        /// <returns>一条抵消关系</returns>
        public EliminationRelateData RetrieveEliminationRelateByID( int eliminationRelateID )
        {
            // Zero or negative IDs fail the assertion before any database access.
            ApplicationAssert.CheckCondition(eliminationRelateID > 0, resMgr.GetString("Relate.IDError"), ApplicationAssert.LineNumber);
                
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                return erAccess.GetEliminationRelateByID( eliminationRelateID );
            }
        }

        /// <summary>
        /// 根据页码查询抵消关系
        /// </summary>
        /// <param name="pageNo">指定页码</param>
        /// <returns>抵消关系数据集合</returns>
        public EliminationRelateData RetrieveEliminationRelateList( int pageNo )
        {
            // Page numbers down to -3 pass the check and reach the access layer unchanged; -4 or
            // less is rejected.
            ApplicationAssert.CheckCondition(pageNo >= -3, resMgr.GetString("Error.PageNoError"), ApplicationAssert.LineNumber);

            EliminationRelateData erData = new EliminationRelateData();
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Replaces the empty set created above with the page read from the database, sized
                // by the cached rows per page.
                erData = erAccess.GetEliminationRelateList( pageNo, nLineNumPerPage );
            }
            //给数据集补列状态名称
            erData = AddStateName(erData);

            // The returned set has StateName filled in for every row whose State is 0, 1 or 2.
            return erData;
        }
        
        /// <summary>
        /// 给通过AccessEliminationRelateSetting.GetEliminationRelateList()收到的数据集补列，添加“状态名称”列
        /// </summary>
        /// <param name="erData">AccessEliminationRelateSetting.GetEliminationRelateList()所返回的数据集</param>
        /// <returns>返回后的数据集</returns>
        private EliminationRelateData AddStateName( EliminationRelateData erData )
        {
            for (int i=0 ; i< erData.Tables["EliminationRelate"].Rows.Count ; i++)
            {                
                // A DBNull State makes Convert.ToInt32 throw InvalidCastException; states other
                // than 0, 1 or 2 leave StateName as read.
                int state = Convert.ToInt32(erData.Tables["EliminationRelate"].Rows[i]["State"]);
                if( state == 0 )
                {
                    // State 0 gets the not-applied label.
                    erData.Tables["EliminationRelate"].Rows[i]["StateName"] = "未应用";
                }
                else if( state == 1 )
                {
                    // State 1 gets the applied label.
                    erData.Tables["EliminationRelate"].Rows[i]["StateName"] = "已应用";
                }
                else if( state == 2 )
                {
                    // State 2 gets the stopped label.
                    erData.Tables["EliminationRelate"].Rows[i]["StateName"] = "已停用";
                }
            }
            // The same instance is changed and returned; no copy is made.
            return erData;
        }

        /// <summary>
        /// 获取全部抵消关系数据用于导出
        /// </summary>
        /// <returns>返回抵消关系数据集合</returns>
        public EliminationRelateData RetrieveERListForExport()
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                return erAccess.GetERListForExport();
            }
        }
        
        /// <summary>
        /// 抵消关系值是否已经存在
        /// </summary>
        /// <param name="erID">抵消关系标识</param>
        /// <param name="erName">抵消关系名称</param>
        /// <returns>存在返回False，不存在返回True</returns>
        public bool IsRepeatName( string erID, string erName )
        {
            bool bIsRepeatName = false;
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // The result comes straight from IsNotOne, which receives the ID and name
                // unchanged.
                bIsRepeatName = erAccess.IsNotOne( erID,erName );
            }
            return bIsRepeatName;
        }

        /// <summary>
        /// 设置抵消关系状态标志
        /// </summary>
        /// <param name="nEliminationRelateID">抵消关系标识</param>
        /// <param name="state">抵消关系状态</param>
        /// <param name="stamp">抵消关系时间标记</param>
        /// <returns>执行成功返回True 不成功返回False</returns>
        public bool SetState( int nEliminationRelateID, int state, string stamp )
        {
            // Only the ID is checked here; state and stamp reach the rules layer unvalidated.
            ApplicationAssert.CheckCondition(nEliminationRelateID > 0, resMgr.GetString("Error.RoleIDError"), ApplicationAssert.LineNumber);

            // The rules object is built per call from the current firm ID and connection string.
            return new EliminationRelate( myFirmID, GetAccConnStr() ).SetState( nEliminationRelateID, state, stamp );            
        }
        
        /// <summary>
        /// 删除一条抵消关系
        /// </summary>
        /// <param name="nEliminationRelateID">抵消关系标识</param>
        /// <param name="stamp">抵消关系stamp </param>
        /// <returns>是否删除成功</returns>
        public bool Delete( int nEliminationRelateID, string stamp )
        {
            ApplicationAssert.CheckCondition(nEliminationRelateID > 0, resMgr.GetString("Error.RoleIDError"), ApplicationAssert.LineNumber);

            // The ID and stamp go unchanged to the rules layer, which decides whether the row is
            // removed.
            return new EliminationRelate( myFirmID, GetAccConnStr() ).Delete( nEliminationRelateID, stamp );
        }

        /// <summary>
        /// 返回当前抵消关系条数
        /// </summary>
        /// <returns>抵消关系条数</returns>
        public int GetCount()
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Counts the relations visible to this facade's firm ID.
                return erAccess.GetCount();
            }
        }

        /// <summary>
        /// 获取当前最大ID值
        /// </summary>
        /// <returns>返回当前最大ID</returns>
        private int GetMaxID()
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Read through the same per-call access object as the public queries.
                return erAccess.GetMaxID();
            }
        }
        
        /// <summary>
        /// 获取抵消含义
        /// </summary>
        /// <param name="nEliminationRelateID">抵消关系标识</param> 
        /// <returns>抵消含义</returns>
        public string GetRateName(int nEliminationRelateID, string code)
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Both the relation ID and the code are passed through unchanged.
                return erAccess.GetRateName( nEliminationRelateID, code);
            }
        }
        /// <summary>
        /// 获取科目含义
        /// </summary>
        /// <param name="code">科目编码</param> 
        /// <returns>科目含义</returns>
        public string GetCodeName(string code)
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Only the code is passed; the relation ID plays no part here.
                return erAccess.GetCodeName(code);
            }
        }

        /// <summary>
        /// 判断一组抵消关系的状态
        /// </summary>
        /// <param name="nEliminationRelateID">抵消关系标识</param> 
        /// <returns>判断结果</returns>
        public bool AllIsApplyingInER(int nEliminationRelateID)
        {
            using ( EliminationRelateAccess erAccess = new EliminationRelateAccess( myFirmID, GetAccConnStr() ))
            {
                // Returns the access layer's verdict for the whole group with the given ID.
                return erAccess.AllIsApplyingInER(nEliminationRelateID);
            }
        }
    }
}
