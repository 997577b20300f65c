/*
 * Business-object layer for production shifts. Loaders find an id through a fresh DACWorkShift and
 * load it with LoadById, which throws UFNoDataException when nothing is found. Save writes the
 * whole dataset first. It then walks a copy taken beforehand to handle deleted shifts, removing
 * each through BASExecutor and throwing UFBusinessException when either calendar count in
 * DACBasProcess finds its code.
 */
using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.BAS.DAC;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.SF.BO
{
	public class BOWorkShift : BusinessObject
	{
		#region 接口方法		
		/// <summary>
		/// 提供一个接口，根据主键加载生产班次业务对象模型
		/// </summary>
		public WorkShiftDs LoadById( int Id )
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			WorkShiftDs ds = new WorkShiftDs();
			int i = dac.RetrieveById( ds, Id );
			if( i < 1 )
			{
				throw new UFNoDataException();
			}
			return ds;
		}
		/// <summary>
		/// 提供一个接口，加载生产班次业务对象模型
		/// </summary>
		public WorkShiftDs LoadAll()
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			WorkShiftDs ds = new WorkShiftDs();
			// An empty shift table also gives UFNoDataException here, not an empty dataset.
			int i = dac.RetrieveAll( ds );
			if( i < 1 )
			{
				throw new UFNoDataException();
			}
			return ds;
		}
		/// <summary>
		/// 提供一个接口，加载生产班次的第一张单据的业务对象
		/// </summary>
		public WorkShiftDs LoadFirst( )
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			int Id = dac.GetFirstId();
			return LoadById(Id);
		}
		/// <summary>
		/// 提供一个接口，加载生产班次的最后一张单据的业务对象
		/// </summary>
		public WorkShiftDs LoadLast( )
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			int Id = dac.GetLastId();
			return LoadById(Id);
		}
		/// <summary>
		/// 提供一个接口，加载生产班次的上一张单据的业务对象
		/// </summary>
		public WorkShiftDs LoadPrev( int Id)
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			// The previous id is found relative to the given Id; the result is loaded through
			// LoadById.
			int OID = dac.GetPrevId(Id);
			return LoadById(OID);
		}
		/// <summary>
		/// 提供一个接口，加载生产班次的下一张单据的业务对象
		/// </summary>
		public WorkShiftDs LoadNext( int Id)
		{
			DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
			int OID = dac.GetNextId(Id);
			return LoadById(OID);
		}
		/// <summary>
		/// 提供一个接口，用于保存生产班次业务对象模型数据
		/// </summary>
		public DataSet Save(DataSet ds)
		{
            //特别注意:
            //1.保存前如果有业务控制，不要影响到本身DataSet中的数据，需要数据状态提交时，可以使用ds.Copy()方法制作一个影子，在影子中修改数据，
            //2.对于复杂的数据操作，可以按上面的备份方法，做数据类型备份，在备份中存储扩展数据，传递到数据库访问层
            DataSet temp = ds.Copy(); 

            //保存单据
            DACWorkShift dacWorkShift = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dacWorkShift);

            DACBasProcess dacBasProcess = new DACBasProcess();
            UserContextHelper.TransUserContext(this, dacBasProcess);
            // The copy was taken before this call, so its rows keep the row states ds had on
            // entry, including which rows were deleted, whatever Save does to ds.
            dacWorkShift.Save(ds);

            //处理删除的班次时，删除资源档案字表的班次		
            foreach (DataRow curRow in temp.Tables[0].Rows)
            {
                // Deleted rows only expose original values, so id and code are read with
                // DataRowVersion.Original; reading current values of a deleted row throws.
                if (curRow.RowState == DataRowState.Deleted)
                {
                    int workShiftId = (int)curRow["WorkShiftId", DataRowVersion.Original];
                    string code = (string)curRow["Code", DataRowVersion.Original];
                    // Removal is requested before the calendar checks, and a count above zero
                    // throws, ending the loop at the first referenced shift.
                    BASExecutor.BFEntityRemover_Remove(EnumEntityRemoverType.WorkShift, workShiftId, this);
                    int cnt = 0;
                    //根据Code获取工艺资源工作日历中班次的占用条数
                    cnt = dacBasProcess.GetWorkshiftCntByEQWork(code); 
                    if (cnt > 0)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014084"));//该班次已被工艺资源工作日历引用，不能删除！
                    }
                   
                    //根据Code获取资源故障工作日历中班次的占用条数
                    cnt = dacBasProcess.GetWorkshiftCntByEQTrouble(code);
                    if (cnt > 0)
                    {
                        throw new UFBusinessException(CResource.CreateResource("U8.SFC.1014085"));//该班次已被工艺资源故障日历引用，不能删除！
                    }
                }
            }
			// The original ds is returned, not the copy.
			return ds;
		}

        public bool IsIdExist(int workShiftId)
        {
            DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
            return dac.IsIdExist(workShiftId);
        }

        public int GetIdByCode(string code)
        {
            DACWorkShift dac = new DACWorkShift();
            UserContextHelper.TransUserContext(this, dac);
            return dac.GetIdByCode(code);
        }

		#endregion //接口方法
	}
}
