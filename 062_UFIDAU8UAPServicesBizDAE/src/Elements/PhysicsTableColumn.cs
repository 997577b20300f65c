/*
 * Extends TableColumn with a primary-key flag that raises an event when it changes. It also reads
 * and writes the column as a single Column XML element whose attributes carry the name, data type,
 * localized descriptions and the key flag.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region -- PhysicsTableColumn 类的定义 --
	/// <summary>
	/// PhysicsTableColumn 的摘要说明。
	/// </summary>
	[Serializable]
	[Guid("662C7957-745D-470d-A9F8-075513E12D8B")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PhysicsTableColumn")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class PhysicsTableColumn : TableColumn
	{
		#region-- PhysicsTableColumn 构造函数 --
		/// <summary>
		/// The backing field is already false, so this assignment does not raise PrimaryKeyChange.
		/// </summary>
		public PhysicsTableColumn() : base()
		{
			BePrimaryKey = false;
		}
			public PhysicsTableColumn(string name,DataTypeEnum dataType,bool bePrimaryKey,string description):base(name,dataType,description)
		{
			BePrimaryKey = bePrimaryKey;
		}
		#endregion

		#region 属性
			private bool _bePrimaryKey;
		/// <summary>
		/// Assigning the current value again does nothing. A real change stores the new value and
		/// then raises PrimaryKeyChange; because the value changed, the !value passed in
		/// PropertyChangedArgs equals the previous value.
		/// </summary>
		public bool BePrimaryKey
		{
			get
			{
				return _bePrimaryKey;
			}
			set
			{
				if(_bePrimaryKey == value)
				{
					return;
				}
				_bePrimaryKey = value;

				//触发变化消息
				if(PrimaryKeyChange != null)
				{
					PropertyChangedArgs Arg = new PropertyChangedArgs( this , !value);
					PrimaryKeyChange( this , Arg);
				}
			}
		}
			#region 事件
		public event EventHandler  PrimaryKeyChange; //  主键改变时发生事件。
			#endregion
		#endregion

		public override void Deserialize(string xml)
		{
            // A malformed string makes LoadXml throw before any property is changed.
            System.Xml.XmlDocument document = new System.Xml.XmlDocument();
            document.LoadXml(xml);
            Deserialize(document.DocumentElement);
		}

        /// <summary>
        /// 从 XmlNode中提取 PhysicsTableColumn内容
        /// </summary>
        /// <param name="node">Xml 的一个XmlNode </param>
        public override void  Deserialize(System.Xml.XmlNode node)
		{
			// Only attributes present on the node are applied, and missing ones keep their current
			// values.
			if(node.Attributes["name"] != null)
			{
				Name = node.Attributes["name"].Value;
			}
			if(node.Attributes["dataType"] != null)
			{
				DataType = DataTypeUtil.Parse(node.Attributes["dataType"].Value);
			}
			if(node.Attributes["description"] != null)
			{
				Description = node.Attributes["description"].Value;
			}
			if(node.Attributes["descriptionCN"] != null)
			{
				DescriptionCN = node.Attributes["descriptionCN"].Value;
			}
			if(node.Attributes["descriptionTW"] != null)
			{
				DescriptionTW = node.Attributes["descriptionTW"].Value;
			}
			if(node.Attributes["descriptionUS"] != null)
			{
				DescriptionUS = node.Attributes["descriptionUS"].Value;
			}

			// primaryKey is trimmed and matched case-insensitively against yes, and it can only
			// set the flag to true. An absent or different value leaves a flag that is already
			// true unchanged.
			if(node.Attributes["primaryKey"] != null
				&& node.Attributes["primaryKey"].Value.Trim().ToLower() == "yes")
			{
				BePrimaryKey = true;
			}
		}
		/// <summary>
		/// 把 PhysicsTableColumn 对象转换格式化为 Xml string
		/// </summary>
		/// <returns>Xml String</returns>
		public override string Serialize()
		{
			string xml;

			// The descriptions pass through XmlEncodingUtil.Encode, while name and dataType are
			// inserted as they are.
			xml = "<Column name=\"{0}\" dataType=\"{1}\" description=\"{2}\" descriptionCN=\"{3}\" descriptionTW=\"{4}\" descriptionUS=\"{5}\"";
			xml = string.Format(xml,Name,DataType,
				XmlEncodingUtil.Encode( Description ),
				XmlEncodingUtil.Encode( DescriptionCN ),
				XmlEncodingUtil.Encode( DescriptionTW ),
				XmlEncodingUtil.Encode( DescriptionUS ));

			// primaryKey is written only when true, and is written as Yes, which Deserialize
			// accepts. Each element ends with CRLF.
			if(BePrimaryKey)
			{
				return xml + " primaryKey=\"" + "Yes" + "\"/>\r\n";
			}
			else
			{
				return xml + "/>\r\n";
			}
		}
	}
	#endregion
}
