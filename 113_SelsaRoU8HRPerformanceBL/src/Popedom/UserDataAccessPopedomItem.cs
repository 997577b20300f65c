/*
 * Holds one user data-access permission entry as plain values: a level, roles, a data kind and
 * identifying strings. It has no logic of its own, and each property only reads or writes its
 * backing field.
 */
namespace SelsaRo.U8.HR.Performance.BL.Popedom
{
	/// <summary>
	/// 用户数据访问权限类
	/// </summary>
	public class UserDataAccessPopedomItem
	{
		private int _PopedomLevel;
		
		private RoleType _PopedomSourceRole;

		private RoleType _PopedomTargetRole;

		private AccessDataType _DataSort;

		/// <summary>
		/// The string members start as empty strings rather than null, so readers can compare them
		/// without a null check; the numeric and enum members start at their zero values.
		/// </summary>
		private string _DataID="";

		/// <summary>
		/// CheckRelation and Extend are public fields rather than properties, so callers set them
		/// directly.
		/// </summary>
		public int CheckRelation;

		private int _DataStatus;

		private string _PerformanceIndex="";

		public string Extend="";

		public UserDataAccessPopedomItem()
		{
		}

		/// <summary>
		/// 数据状态
		/// </summary>
		public int DataStatus
		{
			get
			{
				return _DataStatus;
			}
			set
			{
				_DataStatus=value;
			}
		}

		/// <summary>
		/// 指标编码
		/// </summary>
		public string PerformanceIndex
		{
			get
			{
				return _PerformanceIndex;
			}
			set
			{
				_PerformanceIndex=value;
			}
		}

		/// <summary>
		/// 授权级别
		/// </summary>
		public int PopedomLevel
		{
			get
			{
				return _PopedomLevel;
			}
			set
			{
				_PopedomLevel=value;
			}
		}

		/// <summary>
		/// 数据访问来源角色
		/// </summary>
		public RoleType PopedomSourceRole
		{
			get
			{
				return _PopedomSourceRole;
			}
			set
			{
				_PopedomSourceRole=value;
			}
		}

		/// <summary>
		/// 数据访问目标角色
		/// </summary>
		public RoleType PopedomTargetRole
		{
			get
			{
				return _PopedomTargetRole;
			}
			set
			{
				_PopedomTargetRole=value;
			}
		}

		/// <summary>
		/// 数据对象编码
		/// </summary>
		public string DataID
		{
			get
			{
				return _DataID;
			}
			set
			{
				_DataID=value;
			}
		}

		/// <summary>
		/// 数据类型
		/// </summary>
		public AccessDataType DataSort
		{
			get
			{
				return _DataSort;
			}
			set
			{
				_DataSort=value;
			}
		}
	}
}
