/*
 * Holds the layout settings of one form style: the corner of the data area, the sum, half-year and
 * indent switches, and the row and column structure ids read from the style XML.
 */
using System.Collections;

namespace SELSARO.U8.Budget.Rules.FormStyle
{
	public class StyleOption
	{
		/// <summary>
		/// First data column and row; GetStyleOption stores StartY already raised by 3 for the
		/// header rows.
		/// </summary>
		private int startX;
		private int startY;
		private bool bSubSumNeeded;			//是否含小计
		private bool bHalfYearSumNeeded;	//是否含半年计
		private bool bIndentNeeded;			//是否要求缩进
		private int	indentNum;				//缩进数
		
		
		private bool bIsDynamic;			//标记是否为动态报表

		
		//行结构的类型
		private ArrayList rowStructureIds = new ArrayList();
		//列结构的类型
		private ArrayList colStructureIds = new ArrayList();
		
		public int StartX
		{
			get
			{
				return startX;
			}
			set
			{
				startX = value;
			}
		}
		public int StartY
		{
			get
			{
				return startY;
			}
			set
			{
				startY = value;
			}
		}
		public bool SubSumNeeded
		{
			get
			{
				return bSubSumNeeded;
			}
			set
			{
				bSubSumNeeded = value;
			}
		}
		public bool HalfYearSumNeeded
		{
			get
			{
				return bHalfYearSumNeeded;
			}
			set
			{
				bHalfYearSumNeeded = value;
			}
		}
		public bool IndentNeeded
		{
			get
			{
				return bIndentNeeded;
			}
			set
			{
				bIndentNeeded = value;
			}
		}
		public int  IndentNum
		{
			get
			{
				return indentNum;
			}
			set
			{
				indentNum = value;
			}
		}
		/// <summary>
		/// Getter only: each list is created with the object, and callers fill it in place, as
		/// AddStructureIds does.
		/// </summary>
		public ArrayList RowStructureIds
		{
			get
			{
				return rowStructureIds;
			}
		}

		public ArrayList ColStructureIds
		{
			get
			{
				return colStructureIds;
			}
		}
	}
}
