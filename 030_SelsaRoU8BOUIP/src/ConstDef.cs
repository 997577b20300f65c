namespace SelsaRo.U8.BO.UIP
{
	/// <summary>
	/// Module name and UIP schema names. Each value must match a schema name the UIP layer defines.
	/// Several legacy BO03 constants reuse the BO01001 schemas by reference.
	/// </summary>
	class ConstDef
	{
		/// <summary>
		/// 模块名
		/// </summary>
		public const string ModuleName = "BO";

		/*
		 * 连接UIP的Snapin必须在下面的UIP模式名称列表里进行定义：
		 * 
		 */

		#region BO01001-物料清单的常量定义
		/// <summary>
		/// 功能：BO01001录入物料清单表头
		/// </summary>
		public const string BO01001_HeadUIPSchema = "BO01001Head";

		/// <summary>
		/// 功能：BO01001录入物料清单表体
		/// </summary>
		public const string BO01001_DetailUIPSchema = "BO01001Detail";

		/// <summary>
		/// 功能：BO01001录入物料清单子件替代件表头
		/// </summary>
		public const string BO01001_ComponentSubstitute_HeadUIPSchema = "BO01001_ComponentSubstituteHead";

		/// <summary>
		/// 功能：BO01001录入物料清单子件替代件表体
		/// </summary>
		public const string BO01001_ComponentSubstitute_DetailUIPSchema = "BO01001_ComponentSubstituteDetail";

		/// <summary>
		/// 功能：BO01001录入物料清单子件供应提前期表头
		/// </summary>
		public const string BO01001_ComponentLoc_HeadUIPSchema = "BO01001_ComponentLocHead";

		/// <summary>
		/// 功能：BO01001录入物料清单子件供应提前期表体
		/// </summary>
		public const string BO01001_ComponentLoc_DetailUIPSchema = "BO01001_ComponentLocDetail";

		/// <summary>
		/// 功能：BO01001录入物料清单子件选配属性表头
		/// </summary>
		public const string BO01001_ComponentOption_HeadUIPSchema = "BO01001_ComponentOptionHead";

		/// <summary>
		/// 功能：BO01001录入物料清单子件选配属性表体
		/// </summary>
		public const string BO01001_ComponentOption_DetailUIPSchema = "BO01001_ComponentOptionDetail";

		/// <summary>
		/// 功能：BO01001录入物料清单子件备注表头
		/// </summary>
		public const string BO01001_ComponentRemark_HeadUIPSchema = "BO01001_ComponentRemarkHead";

		/// <summary>
		/// 功能：BO01001录入物料清单子件备注表体
		/// </summary>
		public const string BO01001_ComponentRemark_DetailUIPSchema = "BO01001_ComponentRemarkDetail";

		/// <summary>
		/// 功能：BO01001复制BOM表头
		/// </summary>
		public const string BO01001_BomCopy_HeadUIPSchema = "BO01001_BomCopyHead";

		/// <summary>
		/// 功能：BO01001复制BOM表体
		/// </summary>
		public const string BO01001_BomCopy_DetailUIPSchema = "BO01001_BomCopyDetail";

		/// <summary>
		/// 功能：BO01001共通性物料清单表头
		/// </summary>
		public const string BO01001_CommonBom_HeadUIPSchema = "BO01001_CommonBomHead";

		/// <summary>
		/// 功能：BO01001共通性物料清单表体
		/// </summary>
		public const string BO01001_CommonBom_DetailUIPSchema = "BO01001_CommonBomDetail";


		/// <summary>
		/// 功能：BO01002子件替代件录入处理
		/// </summary>
		public const string BO01002_Process_UIPSchema = "BO01002";

		/// <summary>
		/// 功能：BO01003供应提前期录入处理
		/// </summary>
		public const string BO01003_Process_UIPSchema = "BO01003";

		/// <summary>
		/// 功能：BO01004选配属性录入处理
		/// </summary>
		public const string BO01004_Process_UIPSchema = "BO01004";

		/// <summary>
		/// 功能：BO01005备注录入处理
		/// </summary>
		public const string BO01005_Process_UIPSchema = "BO01005";
		#endregion //BO01001-物料清单的常量定义

		#region BO02001-BOM展开（单层）的常量定义
		/// <summary>
		/// 功能：BOM展开（单层）表头xml模式
		/// </summary>
		public const string BO02001_HeadUIPSchema = "BO02001Head";
		/// <summary>
		/// 功能：BOM展开（单层）表体xml模式
		/// </summary>
		public const string BO02001_DetailUIPSchema = "BO02001Detail";
		#endregion //BO02001-BOM展开（单层）的常量定义

		#region BO02002-BOM反查（单层）的常量定义
		/// <summary>
		/// 功能：BOM反查（单层）表头xml模式
		/// </summary>
		public const string BO02002_HeadUIPSchema = "BO02002Head";
		/// <summary>
		/// 功能：BOM反查（单层）表体xml模式
		/// </summary>
		public const string BO02002_DetailUIPSchema = "BO02002Detail";
		#endregion //BO02002-BOM反查（单层）的常量定义

		#region 编辑物料清单的常量定义
		/// <summary>
		/// 编辑物料清单----录入结构
		/// </summary>
		public const string BO01000_EntryType_CommonBom = "CommonBom";
		/// <summary>
		/// 编辑物料清单----修改子件供应信息
		/// </summary>
		public const string BO01000_EntryType_ComponentLoc = "ComponentLoc";
		/// <summary>
		/// 编辑物料清单----修改子件替代件
		/// </summary>
		public const string BO01000_EntryType_ComponentSubstitute = "ComponentSubstitute";
		/// <summary>
		/// 编辑物料清单----复制物料清单
		/// </summary>
		public const string BO01000_EntryType_BomCopy = "BomCopy";
		#endregion //BO01000-编辑物料清单的常量定义

		#region 旧物料清单的常量定义(BO03)
		/// <summary>
		/// 子件新增
		/// </summary>
		public const string BO03001_ComponentAdd = "ComponentAdd";
		/// <summary>
		/// 子件修改
		/// </summary>
		public const string BO03001_ComponentModify = "ComponentModify";
		/// <summary>
		/// 子件删除
		/// </summary>
		public const string BO03001_ComponentDelete = "ComponentDelete";
		/// <summary>
		/// 子件等效
		/// </summary>
		public const string BO03001_ComponentReplace = "ComponentReplace";
		/// <summary>
		/// 子件替代件
		/// </summary>
		public const string BO03001_ComponentSubstitute = "ComponentSubstitute";
		/// <summary>
		/// 替代件
		/// </summary>
		public const string BO03001_Substitute = "Substitute";
		/// <summary>
		/// 子件要料
		/// </summary>
		public const string BO03001_ComponentLoc = "ComponentLoc";

		/// <summary>
		/// 功能：BO03001旧版物料清单单据标识xml模式
		/// </summary>
		public const string BO03001_ConditionUIPSchema = "BO03001";

		/// <summary>
		/// 子件新增
		/// </summary>
		public const string BO03001_ComponentAdd_HeadUIPSchema = "BO03001_ComponentAddHead";
		/// <summary>
		/// 子件修改
		/// </summary>
		public const string BO03001_ComponentModify_HeadUIPSchema = "BO03001_ComponentModifyHead";
		//子件新增和子件修改共用以下模式
		/// <summary>
		/// 子件新增和子件修改的共通性明细模式
		/// </summary>
		public const string BO03001_ComponentAddAndModify_DetailUIPSchema = BO01001_ComponentSubstitute_DetailUIPSchema;

		/// <summary>
		/// 子件要料
		/// </summary>
		public const string BO03001_ComponentLoc_HeadUIPSchema = BO03001_ComponentAdd_HeadUIPSchema;
		/// <summary>
		/// 子件要料
		/// </summary>
		public const string BO03001_ComponentLoc_DetailUIPSchema = BO01001_ComponentLoc_DetailUIPSchema;

		/// <summary>
		/// 子件删除
		/// </summary>
		public const string BO03001_ComponentDelete_UIPSchema = "BO03001_ComponentDelete";
		/// <summary>
		/// 子件等效
		/// </summary>
		public const string BO03001_ComponentReplace_UIPSchema = "BO03001_ComponentReplace";

		/// <summary>
		/// 物料清单（BO03001对应的）请求响应无需处理
		/// </summary>
		public const string UIPSchema_NullXml = "Null";

		/// <summary>
		/// 功能：BO03002旧版物料清单单据标识xml模式
		/// </summary>
		public const string BO03002_LogClear = UIPSchema_NullXml;
		#endregion

		/// <summary>
		/// Private constructor: the class only holds constants and is never instantiated.
		/// </summary>
		private ConstDef()
		{
		}
	}
}
