namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 检测项目的接口
	/// </summary>
	public interface ICheck
	{
		/// <summary>
		/// 当前检测项目的标题
		/// </summary>
		string Title
		{
			get;
		}
		/// <summary>
		/// 当前检测项目的详细描述
		/// </summary>
		string Detial
		{
			get ;
		}
		/// <summary>
		/// 当前检测项目的结果描述
		/// </summary>
		string ResultString
		{
			get ;
		}
		/// <summary>
		/// 当前的检测项目是否已经安装
		/// </summary>
		bool IsInstalled
		{
			get;
		}
		/// <summary>
		/// 当前检测项目的所属类别
		/// </summary>
		Category CheckCategory
		{
			get ;
		}
		/// <summary>
		/// 当前的检测项目是否符合要求
		/// </summary>
		bool IsConform
		{
			get ;
		}
		/// <summary>
		/// 执行当前检测项目
		/// </summary>
		void Check();
		/// <summary>
		/// 检测不符合要求时，需要处理的事项
		/// </summary>
		string TodoString
		{
			get ;
		}
		/// <summary>
		/// 检测警告事项描述，如WEB端不可使用等
		/// </summary>
		string WarningString
		{
			get ;
		}
		/// <summary>
		/// 当前检测项目是否需要检测
		/// </summary>
		/// <returns>返回当前检测项目是否需要检测</returns>
		bool IsToBeDone(Category istalledCategory);
	}
}
