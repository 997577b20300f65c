using SelsaRo.U8.HR;

namespace SelsaRo.U8.HR.Performance.BL 
{
	/// <summary>
	///@file  Appraiser.cs
	///用于定义Appraiser类
	///@brief
	///
	///@defgroup gp_PF_BL_class_Appraiser Appraiser类
	///@ingroup PF_BLLibrary
	///@brief 人力资源的绩效业务层Appraiser类
	///@file Appraiser.cs
	///@version 1.0
	///
	/// @see 类
	///@{
	public class Appraiser : Attendee
	{
		/// <summary>
		///@brief AppraiserType的实例
		/// 获取或设置AppraiserType的值
		///@retval AttendeeType
		///@version 1.
		///@see attribute
		///@{
		private AttendeeType m_AppraiserType;
		///@}	

		/// <summary>
		///@fn Appraiser()
		///Appraiser构造方法
		/// 
		///@brief
		/// <li>用于初始化类Appraiser的一个新实例</li>
		///
		///@param 无
		///@exception 无
		///@return 无
		///@version 1.0
		///@see 方法
		///@{
		public Appraiser()
		{
			
		}
		///@}	

	}
	///@}	
}
