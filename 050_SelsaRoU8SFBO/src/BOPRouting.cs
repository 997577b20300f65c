using System;
using SelsaRo.U8.WELNOREN.BO;
using SelsaRo.U8.SF.BE;
using SelsaRo.U8.SF.DAC;
using SelsaRo.U8.WELNOREN.DOSchema.SF;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.SF.BO
{
	/// <summary>
	/// 工艺路线业务对象
	/// </summary>
	public class BOPRouting : BusinessObject
	{
		/// <summary>
		/// 构造函数
		/// </summary>
		public BOPRouting()
        {
		}
		#region 删除
		/// <summary>
		/// 删除工艺路线
		/// </summary>
		/// <param name="pRoutingId">工艺路线ID</param>
		/// <returns>较验结果。1表示成功，其它标识错误</returns>
		public int DeleteCommonPRoutingById(int pRoutingId)
		{
			DACPRouting dacPRouting = new DACPRouting();
			UserContextHelper.TransUserContext( this, dacPRouting );
			return dacPRouting.DeleteCommonPRoutingById(pRoutingId);
		}
		#endregion
		#region 创建新的对象
		/// <summary>
		/// 创建一个新的工艺路线细表在内存中的对象
		/// </summary>
		/// <returns>细表数据行</returns>
		public PRoutingDs.ProutingPartRow NewProutingPart()
		{
			PRoutingDs ds = new PRoutingDs();
			return ds.ProutingPart.NewProutingPartRow();
		}

		#endregion

		#region 导航


		/// <summary>
		/// 根据id获取工艺路线
		/// </summary>
		/// <param name="Id">工艺路线id</param>
		/// <returns>工艺路线信息集</returns>
		public PRoutingDs LoadById(int Id)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			PRoutingDs ds = new PRoutingDs();
			int count = dac.RetrieveById(ds, Id);
			if (count < 1)
			{
				throw new UFNoDataException();

			}
			return ds;
		}

		/// <summary>
		/// 获取第一个标准子工艺路线的全信息
		/// </summary>
		/// <param name="Type">工艺路线类型</param>
		/// <returns>工艺路线信息集</returns>
		public PRoutingDs LoadFirst(EnumRountingType Type)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			int id = dac.GetFirstId();
			return LoadById(id);

		}

		/// <summary>
		/// 获取最后一个标准子工艺路线的全信息
		/// </summary>
		/// <param name="Type">工艺路线类型</param>
		/// <returns>工艺路线信息集</returns>
		public PRoutingDs LoadLast(EnumRountingType Type)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			int id = dac.GetLastId();
			return LoadById(id);
		}

		/// <summary>
		/// 获取指定Id的上一个标准子工艺路线的全信息
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <param name="Type">工艺路线类型</param>
		/// <returns>工艺路线信息集</returns>
		public PRoutingDs LoadPrev(int Id,EnumRountingType Type)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			int id = dac.GetPrevId(Id);
			return LoadById(id);

		}

		/// <summary>
		/// 获取指定Id的下一个标准子工艺路线的全信息
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <param name="Type">工艺路线类型</param>
		/// <returns>工艺路线信息集</returns>
		public PRoutingDs LoadNext(int Id,EnumRountingType Type)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			int id = dac.GetNextId(Id);
			return LoadById(id);
		}

		#endregion

		#region 工艺路线信息

		/// <summary>
		/// 根据工艺路线Id 获取 工艺路线类型
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <returns>工艺路线类型，没有则返回-1</returns>
		public int GetRoutingTypeById(int Id)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.GetRoutingTypeById(Id);
		}
		/// <summary>
		/// 尝试 根据工艺路线Id 查找 工艺路线是否存在
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <returns>工艺路线是否存在</returns>
		public bool IsPRoutingIdExist(int Id)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.IsPRoutingIdExist(Id);
		}

		/// <summary>
		/// 判断指定工艺路线Id的路线里是否已经存在指定的序列
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <param name="seq">指定的序列</param>
		/// <returns>是否存在</returns>
		public bool IsProutingOpSeqExist(int Id,string seq)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.IsProutingOpSeqExist(Id,seq);
		}

		/// <summary>
		/// 是否存在公共工艺路线信息
		/// </summary>
		/// <param name="Id">工件id</param>
		/// <returns>是否存在</returns>
		public bool IsCommonProutingPart(int Id)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.IsCommonProutingPart(Id);
		}

		/// <summary>
		/// 尝试从提取公共工艺路线信息中是否存在指定的部件信息中
		/// </summary>
		/// <param name="Id">工件id</param>
		/// <returns>是否存在</returns>
		public bool IsProutingPart(int Id)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.IsProutingPart(Id);
		}
           
		/// <summary>
		/// 尝试根据物料Id，工艺路线Id，工序序列 取出指定时间范围内的BOM单和变换单信息
		/// </summary>
		/// <param name="Id">工艺路线Id</param>
		/// <param name="date">日期</param>
		/// <param name="opseq">工序序列</param>
		/// <returns>是否取到</returns>
		public bool ChkPRoutingByPartOpseq(int Id,DateTime date,string opseq)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.ChkPRoutingByPartOpseq(Id,date,opseq);
		}

		/// <summary>
		/// 取得工艺路线的所有工序列
		/// </summary>
		/// <param name="pRoutingId">工艺路线Id</param>
		/// <returns></returns>
		public string[] GetOpSeqsByPRoutingId(int pRoutingId)
		{
			DACPRouting dac = new DACPRouting();
			UserContextHelper.TransUserContext( this, dac );
			return dac.GetOpSeqsByPRoutingId(pRoutingId);
		}
		#endregion
	}
}
