namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IGroupCaptionNull 的摘要说明。
	/// </summary>
	public interface IGroupCaptionNull
	{
		//BaseGroup的属性
		//当组头所在的字段为null时,于组脚之前显示一个空白的I
		bool bNullGroupShow
		{
			// When the group field is null, a blank entry is shown before the group footer.
			set;
			get;
		}
	}
}
