/*
 * Declares an evaluation record as a business item, with properties for the appraiser ID, the ID
 * of the person evaluated, the KPI ID, a score level result and a score proportion. As written,
 * each property getter and each override returns null, and each setter keeps nothing, so callers
 * must expect null from every member.
 */
using System.Collections;
using SelsaRo.U8.HR.Common;
using SelsaRo.U8.HR.Common.DataType;
using SelsaRo.U8.HR.Common.DataAccessLayer;
using SelsaRo.U8.HR.Common.BussinessLayer;
using ADODB;
using SelsaRo.U8.HR.Performance.TableSchema;

namespace SelsaRo.U8.HR.Performance.BL
{
	public class EvaluateItem:BaseBussinessItem
	{
		public EvaluateItem()
		{
		}
		public override ResultInfo Check()
		{
			return null;
		}
		public override ResultInfo CheckCell(string CellName, object CellValue)
		{
			return null;
		}
		public override ExtendDataType GetAttrib(string AttribName)
		{
			return null;
		}

		public override ArrayList GetAttribNameList()
		{
			return null;
		}

		public override BoolEx SetAttrib(string AttribName, object Value)
		{
			return null;
		}
		/// <summary>
		/// 获取或设置考评者所考评的对象的ID
		/// </summary>
		public GuidEX AppraiserID
		{
			set
			{
			}
			get

			{
				return null;
			}
		}
		/// <summary>
		///  获取或设置考评结果
		/// </summary>
		public ScoreLevel EvaluateResult
		{
			set
			{
			}
			get
			{
				return null;
			}
		}
		
		
		/// <summary>
		/// 获取或设置KPI指标ID
		/// </summary>
		public GuidEX KPI
		{
			set
			{
			}
			get
			{
				return null;
			}
		}
		/// <summary>
		/// 获取或设置被考评者ID
		/// </summary>
		public GuidEX QuizzeeID
		{
			set
			{
			}
			get
			{
				return null;
			}
		}

		
		
		/// <summary>
		/// 获取或设置分数的比例
		/// </summary>
		public DoubleEx ScorePercent
		{
			set
			{
			}
			get
			{
				return null;
			}
		}
	}
}
