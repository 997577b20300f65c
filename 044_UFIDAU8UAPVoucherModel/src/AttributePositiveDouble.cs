/*
 * Keeps a double-typed entity attribute's default, minimum and maximum from being negative. Each
 * setter checks the incoming value and hands it to the base class only if it passes. A rejected
 * value only shows a message and the stored value stays as it was. Blank minimum or maximum text
 * clears the bound.
 */
using System;
using System.ComponentModel;


using UFIDA.U8.UAP.Common ;
using UFIDA.U8.UAP.Voucher.DataAccess;
using UFIDA.U8.UAP.Attributes;

namespace UFIDA.U8.UAP.Voucher.Model
{
	/// <summary>
	/// 非负浮点数类型的实体属性
	/// </summary>
	public class AttributePositiveDouble : AttributeDouble
	{
		/// <summary>
		/// 默认值
		/// </summary>
		[DisplayTextAttribute("默认值")]
		[System.ComponentModel.Description("实体属性的默认值。")]
		[ReadOnly(false),
		Category("格式" )]
		public override double DefaultValue
		{
			get
			{
				return base.DefaultValue;
			}
			set
			{				
				// A negative value is refused and the old default is kept, while zero is accepted:
				// -0.5 is refused, 0 is stored.
				if(value < 0)
				{
					MsgBox.ShowInfomation("默认值不能小于0。");
				}
				else
					base.DefaultValue = value;
			}
		}

		public override string MinValue
		{
			get
			{
				return base.MinValue ;
			}
			set
			{
				// Null or whitespace-only text clears the bound by writing the backing field
				// directly, without going through the base setter.
				if(value == null || value.Trim() == "")
				{
					_minValue = "";
				}
				else
				{
					double d;
					// The text must parse as a double: "abc" gets the format message, "-1" parses
					// but is refused by the check below, and "2.5" reaches the base setter.
					if(!double.TryParse(value,out d))
					{
						MsgBox.ShowInfomation("无效数据，不支持的数据格式。");
					}
					else
						if(d < 0)
					{
						MsgBox.ShowInfomation("无效数据，最小值不能小于0。");
					}
					else
						base.MinValue = value;
				}
			}
		}
		public override string MaxValue
		{
			get
			{
				return base.MaxValue ;
			}
			set
			{
				// Same rules as the minimum, applied to the maximum bound.
				if(value == null || value.Trim() == "")
				{
					_maxValue = "";
				}
				else
				{
					double d;
					if(!double.TryParse(value,out d))
					{
						MsgBox.ShowInfomation("无效数据，不支持的数据格式。");
					}
					else
						if(d < 0)
					{
						MsgBox.ShowInfomation("无效数据，最大值不能小于0。");
					}
					else
						base.MaxValue = value;
				}
			}
		}
	}
}
