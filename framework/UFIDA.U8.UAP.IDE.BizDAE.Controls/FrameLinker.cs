namespace UFIDA.U8.UAP.IDE.BizDAE.Controls
{
	/// <summary>
	/// 框架连接线: joins an item of one frame (Starter) to an item of another (Ender); a FrameLinkPanel draws it.
	/// </summary>
	public class FrameLinker
	{
		private IDataItem _starter;
		private IDataItem _ender;

		public IDataItem Starter
		{
			get { return _starter; }
			set { _starter = value; }
		}

		public IDataItem Ender
		{
			get { return _ender; }
			set { _ender = value; }
		}
	}
}
