using System.Windows.Forms;

namespace SelsaRo.U8.Report.BaseDefinition
{
	/// <summary>
	/// IPicture 的摘要说明。
	/// </summary>
	public interface IPicture 
	{
		/// <summary>
		/// Uses the Windows Forms PictureBoxSizeMode values.
		/// </summary>
		PictureBoxSizeMode SizeMode
		{
			get;
			set;
		}
	}
}
