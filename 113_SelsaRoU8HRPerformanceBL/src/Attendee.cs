using System.Runtime.InteropServices;

namespace SelsaRo.U8.HR.Performance.BL
{
	/// <summary>
	///@file  Attendee.cs
	///用于定义Attendee类
	///@brief
	///
	///@defgroup gp_PF_BL_class_Attendee Attendee类
	///@ingroup PF_BLLibrary
	///@brief 人力资源的绩效业务层Attendee类
	///@file Attendee.cs
	///@version 1.1
	///
	/// @see 类
	///@{
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public abstract class Attendee : SelsaRo.U8.HR.Common.BussinessLayer.BaseBL
	{
		/// <summary>
		///@fn Attendee()
		///Attendee构造方法
		/// 
		///@brief
		/// <li>用于初始化类Attendee的一个新实例</li>
		///
		///@param 无
		///@exception 无
		///@return 无
		///@version 1.1
		///@see 方法
		///@{
		protected Attendee()
		{
		}
		///@}	
	///@}	
	}
}
