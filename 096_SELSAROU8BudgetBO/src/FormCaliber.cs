/*
 * Pairs a caliber key with a caliber code; the two-argument constructor sets both, while the
 * parameterless one leaves them null until they are set through the properties.
 */
namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// 表页样式封装维度。各表页封装样式中的两个必选维度。
	/// </summary>
	public class FormCaliber
	{
		private string cCaliberKey;
		private string cCaliberCode;

		public string CaliberKey
		{
			get{return cCaliberKey;}
			set{cCaliberKey = value;}
		}

		public string CaliberCode
		{
			get{return cCaliberCode;}
			set{cCaliberCode = value;}
		}

		public FormCaliber(string key,string code)
		{
			cCaliberKey = key;
			cCaliberCode = code;
		}

		public FormCaliber()
		{
		}
	}
}
