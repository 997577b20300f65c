using System;
using SELSARO.U8.Budget.SystemFramework;
using System.Data.SqlClient;


namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// FormHypothesisValue 表单假设项目的值
	/// </summary>
	public class FormHypothesisValue 
	{
		#region 固定表定义字段
		/// <summary>
		/// 表单代码
		/// </summary>
		public const string FormCode_Field = "cFormCode";
		/// <summary>
		/// 假设项目代码
		/// </summary>
		public const string HypCode_Field = "cHypCode";
		/// <summary>
		/// 机构代码
		/// </summary>
		public const string OrganCode_Field = "cOrganCode";
		/// <summary>
		/// 版本代码
		/// </summary>
		public const string VersionCode_Field = "cVersionCode";
		/// <summary>
		/// 假设项目的值
		/// </summary>
		public const string HypValue_Field = "fHypValue";
		#endregion
		

		private string cFormCode;
		private string cHypCode;
		private string cOrganCode;
		private string cVersionCode;
		private double fHypValue;
		/// <summary>
		/// An empty string means DataKey is derived; once a non-empty value is set, it overrides
		/// the derived key.
		/// </summary>
		private string cDataKey="";
		private BGEnum.HypothesisDimension dimension;
		/// <summary>
		/// -1 marks a column or row that has not been set, and it appears as "-1" in the derived
		/// key.
		/// </summary>
		private int iCol=-1;
		private int iRow=-1;
		
		/// <summary>
		/// 构造函数
		/// </summary>
		public FormHypothesisValue()
		{

		}

		/// <summary>
		/// 表单代码
		/// </summary>
		public string FormCode
		{
			get { return cFormCode; }
			set { cFormCode = value; }
		}
		/// <summary>
		/// 假设项目代码
		/// </summary>
		public string HypCode
		{
			get { return cHypCode; }
			set { cHypCode = value; }
		}
		/// <summary>
		/// 机构代码
		/// </summary>
		public string OrganCode
		{
			get { return cOrganCode; }
			set { cOrganCode = value; }
		}
		/// <summary>
		/// 版本代码
		/// </summary>
		public string VersionCode
		{
			get { return cVersionCode; }
			set { cVersionCode = value; }
		}
		/// <summary>
		/// 假设项目的值
		/// </summary>
		public double HypValue
		{
			get { return fHypValue; }
			set { fHypValue = value; }
		}

		/// <summary>
		/// 列
		/// </summary>
		public int Col
		{
			get { return iCol; }
			set { iCol = value; }
		}
		/// <summary>
		/// 行
		/// </summary>
		public int Row
		{
			get { return iRow; }
			set { iRow = value; }
		}
		/// <summary>
		/// 数据唯一键：保证数据的唯一性
		/// version+organ+formid+col+row+dimension+code
		/// </summary>
		public string DataKey
		{
			get
			{
				// The derived key is not cached; it is rebuilt on each read from the current field
				// values.
				if (cDataKey.Length == 0)
				{
					// Fields are joined with a single quote in version, organ, form, col, row,
					// dimension, code order. For example, V1'O1'F1'2'3'<dimension>'H1. Null codes
					// become empty segments.
					return System.Convert.ToString(VersionCode) + "'" + System.Convert.ToString(OrganCode) + "'"  + System.Convert.ToString(cFormCode) + "'"
						+ System.Convert.ToString(iCol) + "'" + System.Convert.ToString(iRow) + "'" +Dimension.ToString()+"'"+System.Convert.ToString(HypCode);
				}
				return cDataKey;
			}
			set { cDataKey = value; }
		}
		/// <summary>
		/// 维度
		/// </summary>
		public BGEnum.HypothesisDimension Dimension
		{
			get { return dimension; }
			set { dimension = value; }
		}
	}
}
