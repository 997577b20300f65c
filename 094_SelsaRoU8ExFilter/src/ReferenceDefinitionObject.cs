/*
 * Wraps a reference definition string, an associated DataRow and a display flag. Its attributes
 * tie property grid editing to ReferenceDefinitionObjectEditor and string conversion to
 * ReferenceDefinitionObjectTypeConverter.
 */
using System.ComponentModel;
using System.Drawing.Design;

using SelsaRo.U8.Ex.CustomControls;

using System.Data;
namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for ReferenceDefinitionObject.
	/// </summary>
	[Editor("SelsaRo.U8.Ex.Filter.ReferenceDefinitionObjectEditor",typeof(UITypeEditor)),
	TypeConverter(typeof(ReferenceDefinitionObjectTypeConverter))]
	public class ReferenceDefinitionObject:ICustomObject
	{
		/// <summary>
		/// The string form of the object: the converter builds the object from a trimmed string and
		/// turns it back into this value.
		/// </summary>
		private string _value;
		private DataRow _row;//存储当前行
		private bool _showreferenceBizClass;

		public ReferenceDefinitionObject()
		{
		}
		public ReferenceDefinitionObject(string v)
		{
			this._value=v;
		}

		public string Value
		{
			get
			{
				return _value;
			}
			set
			{
				_value=value;
			}
		}

		public DataRow Row
		{
			get
			{
				return _row;
			}
			set
			{
				_row = value;
			}
		}

		public bool IsShowReferenceBizClass
        {
			get
            {
				return _showreferenceBizClass;
            }
			set
            {
				_showreferenceBizClass = value;
            }
        }
	}
}
