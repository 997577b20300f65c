/*
 * Describes a database table or view as a Table subclass with its own metadata ID, sub number and
 * view flag, while its project number is kept in the IXmlFormatter project field. Constructors
 * give each table a fresh GUID as MetaID unless a metaID is passed in. Serialization clears the
 * second-development list and adds a beDataView attribute to the base XML. Deserialization loads
 * that list before the base reads the node. Added columns are hooked to a handler that keeps the
 * primary key on a single column, and removed ones are unhooked.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 定义物理表
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual )]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PhysicsTable")]
    [Guid("F11B54A9-F0A6-4b67-84A6-89660F698A49")]
	public class PhysicsTable: Table
	{
		private string _metaID;
		private string _subNo;
		private bool _beDataView;

		/// <summary>
		/// 取得或设置当前对象的ID
		/// </summary>
		public string MetaID
		{
			get{return _metaID;}
			set{_metaID=value;}
		}
		public string ProjectNo
		{
			// Reads and writes through IXmlFormatter.SecDevProjectNo, so any owner fallback that
			// member applies shows up here too.
			get{return ((IXmlFormatter)this).SecDevProjectNo;}
            set{((IXmlFormatter)this).SecDevProjectNo=value;}
		}
		public string SubNo
		{
            get { return _subNo; }
            set { _subNo = value; }
		}
		public bool BeDataView
		{
			get{return _beDataView;}
			set{_beDataView=value;}
		}
		#region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
		public PhysicsTable():
		    base()
		{
			// Every table starts with a new GUID as MetaID; the constructors that take a metaID
			// overwrite it.
			this.MetaID=Guid.NewGuid().ToString();

			this.ProjectNo="";
			this.SubNo="";
			this.BeDataView=false;
		}
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="name">物理表名称</param>
        /// <param name="description">物理表描述</param>
		public PhysicsTable(string name, string description):
			base(name,description)
	    {
            this.MetaID = Guid.NewGuid().ToString();
            this.ProjectNo = "";
            this.SubNo = "";
            this.BeDataView = false;
	    }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="metaID">元数据ID</param> 
        /// <param name="projectNo">产品线编号</param>
        /// <param name="subNo">子项编号</param>
		public PhysicsTable(string metaID,string projectNo,string subNo):
			this()
	    {
            this.MetaID = metaID;
            this.ProjectNo = projectNo;
            this.SubNo = subNo;		
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="metaID">元数据ID</param> 
        /// <param name="projectNo">产品线编号</param>
        /// <param name="subNo">子项编号</param>
        /// <param name="name">物理表名称</param>
        /// <param name="beDataView">是否来自数据库视图</param>
        /// <param name="description">物理表描述</param>
        public PhysicsTable(string metaID,string projectNo,string subNo,string name,bool beDataView,string description):
	        this(name,description)
	    {
	        // This constructor chains through the name/description constructor, so the GUID
	        // generated there is replaced here. It also turns on second-development info and
	        // clears the XPath.
	        this.MetaID=metaID;
	        this.ProjectNo=projectNo;
	        this.SubNo=subNo;
	        this.BeDataView=beDataView;
	        ((IXmlFormatter)this).IncludeSecDevInfo=true;
	        ((IXmlFormatter)this).XPath="";
	    }
		#endregion
        /// <summary>
        ///	获取主键，如果有，则返回第一个找到的主键列，否则为null
        /// </summary>
		/// <returns>列名</returns>
		public PhysicsTableColumn GetPrimaryKey()
		{
			//返回第一个找到的主键列
			foreach(PhysicsTableColumn c in this.Columns)
			{
				// Returns the first key column in column order, or null when no column is marked
				// as a key.
				if(c.BePrimaryKey)
				{
					return c;
				}
			}
			return null;
		}
		/// <summary>
		/// 获取一个新的列元素
		/// </summary>
		/// <returns>创建好的物理表列元素</returns>
		protected override TableColumn GetNewColumn()
		{
			return new PhysicsTableColumn();
		}
        /// <summary>
        /// 反序列化物理表元素
        /// </summary>
        /// <param name="node">xml文档节点</param>
		public override void Deserialize(XmlNode node)
		{
			IXmlFormatter self=this ;
			// The items are loaded first so they are already in place when base.Deserialize runs.
			self.SecDevItems=SecDevUtil.GetSecDevItemFromXml(node);
			
			base.Deserialize(node);
			if(node.Attributes["beDataView"]!=null)
			{
				// Convert.ToBoolean accepts "True"/"False" in any case, which matches what
				// SerializeOther writes; any other text throws FormatException.
				this.BeDataView=Convert.ToBoolean(node.Attributes["beDataView"].Value);
			}
		}
        /// <summary>
        /// 对物理表元素进行xml序列化
        /// </summary>
        /// <returns>物理表的xml形式</returns>
		public override string Serialize()
		{
			((IXmlFormatter)this).SecDevItems.Clear();
			return base.Serialize();
		}
		protected override void SerializeOther(out string propertyXml, out string childNodeXml)
		{
			childNodeXml="";//version:0.1 不存在自己的子元素。
			// A bool formats as "True" or "False" here.
			propertyXml=string.Format("beDataView=\"{0}\"", this.BeDataView);
		}
		protected override string GetXmlElementName()
		{
			return "PhysicsTable";
		}

		protected internal override void OnColumnAdd(TableColumn tc)
		{
			PhysicsTableColumn ptColumn = (PhysicsTableColumn)tc;
			// Every added column is subscribed, so a change to its key flag reaches
			// column_PrimaryKeyChange. Removal unsubscribes with a new but equal delegate, and
			// .NET matches delegates by target and method.
			ptColumn.PrimaryKeyChange+=new EventHandler(column_PrimaryKeyChange);
			base.OnColumnAdd(ptColumn);
		}
		protected internal override void OnColumnRemove(TableColumn tc)
		{
			PhysicsTableColumn ptColumn=(PhysicsTableColumn)tc;
			ptColumn.PrimaryKeyChange-=new EventHandler(column_PrimaryKeyChange);
			base.OnColumnRemove(ptColumn);
		}
		public void column_PrimaryKeyChange(object sender, EventArgs e)
		{
			PropertyChangedArgs args=(PropertyChangedArgs)e;
			PhysicsTableColumn column=(PhysicsTableColumn)args.ChangedObject;
			bool oldKey=(bool)args.PreviousValue;

			// A previous value of false means this column has just become a key, so every other
			// key column is cleared. Turning a key off touches nothing else. If clearing another
			// column raises this event, its previous value is true, so it does not cascade.
			if(oldKey==false)//old为假则只能是有其他key变为该key为真。
			{
				foreach(PhysicsTableColumn tc in this.Columns)
				{
					if(tc.BePrimaryKey&&tc!=column)
					{
						tc.BePrimaryKey=false;
					}
					System.Console.WriteLine("ok");
				}
			}
		}
	}
}
