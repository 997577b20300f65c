/*
 * Groups the budget form head, body and file tables into one DataSet named BgForm, and compares
 * two budget form XML documents for structural equality. checkXml loads both documents and
 * compares selected root attributes by position. It then checks that the nodes in the old
 * document's first three child sections each find a counterpart in the new one. Matching is mostly
 * order-insensitive and tests that old content is contained in the new, with counts checked at
 * selected levels.
 */
using System;
using System.Data;
using System.Xml;
using System.ComponentModel;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// 预算报表数据集合
	/// </summary>
  [Serializable]
  [DesignerCategory("Code")]
public class BgFormData : DataSet
	{
		//实例化数据集合里的数据集
		public BgFormHeadData dtHead = new BgFormHeadData();
		public BgFormBodyData dtBody = new BgFormBodyData();
		public BgFormFileData dtFile = new BgFormFileData();

		public BgFormData() :base()
		{
			//命令集合名称
			this.DataSetName = "BgForm";
			// Tables are added in head, body, file order, and index-based access on this DataSet
			// depends on that order.
			this.Tables.Add(dtHead);
			this.Tables.Add(dtBody);
			this.Tables.Add(dtFile);
		}

		/// <summary>
		/// 取得数据表架构
		/// </summary>
		/// <returns>数据表架构</returns>
		public DataSet getDataSet()
		{
			try
			{
				DataSet ds=new DataSet() ;
				// Returns a separate DataSet shaped by BgGroupForm.xsd; this instance's tables are
				// left untouched.
				ds.ReadXmlSchema(System.Environment.SystemDirectory+"\\BgGroupForm.xsd");
				return ds;
			}
			catch(System.Exception ex)
			{
				throw ex;
			}
		}
		/// <summary>
		/// 取得XML
		/// </summary>
		/// <returns>XML</returns>
		public string getXml()
		{
			return this.GetXml();
		}
		/// <summary>
		/// 比较两个预算表XML是否一致
		/// </summary>
		/// <returns>是否一致</returns>
		public static bool checkXml(string OldXml,string NewXml)
		{
			XmlDocument OldXmlDoc=new XmlDocument();
			OldXmlDoc.XmlResolver=null;
			OldXmlDoc.LoadXml(OldXml);
			XmlElement OldXmlEl=OldXmlDoc.DocumentElement;
			if(OldXmlEl==null) return false;
			if(!OldXmlEl.HasChildNodes) return false;
			
			XmlDocument NewXmlDoc=new XmlDocument();
			NewXmlDoc.XmlResolver=null;
			NewXmlDoc.LoadXml(NewXml);
			XmlElement NewXmlEl=NewXmlDoc.DocumentElement;
			if(NewXmlEl==null)  return false;
			if(!NewXmlEl.HasChildNodes) return false;

			//所有属性
			if( OldXmlEl.Attributes[0].Value!=NewXmlEl.Attributes[0].Value ||
				OldXmlEl.Attributes[1].Value!=NewXmlEl.Attributes[1].Value ||
				OldXmlEl.Attributes[2].Value!=NewXmlEl.Attributes[2].Value ||
				OldXmlEl.Attributes[3].Value!=NewXmlEl.Attributes[3].Value ||
				OldXmlEl.Attributes[6].Value!=NewXmlEl.Attributes[6].Value ||
				OldXmlEl.Attributes[7].Value!=NewXmlEl.Attributes[7].Value ||
				OldXmlEl.Attributes[8].Value!=NewXmlEl.Attributes[8].Value ||
				OldXmlEl.Attributes[9].Value!=NewXmlEl.Attributes[9].Value ||
				OldXmlEl.Attributes[10].Value!=NewXmlEl.Attributes[10].Value ||
				OldXmlEl.Attributes[11].Value!=NewXmlEl.Attributes[11].Value ||
				OldXmlEl.Attributes[12].Value!=NewXmlEl.Attributes[12].Value)
			{
				return false;
			}
			//所有子节点
			if(OldXmlEl.ChildNodes.Count!=NewXmlEl.ChildNodes.Count)
			{
				return false;
			}

			//如果不符合
			if(OldXmlEl.ChildNodes.Count>2)
			{
				//各子节点的节点数不等
				if(OldXmlEl.ChildNodes[2].ChildNodes.Count!=NewXmlEl.ChildNodes[2].ChildNodes.Count)
				{
					return false;
				}

				//包含数据并且个数相等
				if(OldXmlEl.ChildNodes[2].ChildNodes.Count!=0)
				{
					//行或列节点数不等
					if(OldXmlEl.ChildNodes[2].ChildNodes[0].ChildNodes.Count!=NewXmlEl.ChildNodes[2].ChildNodes[0].ChildNodes.Count)
					{
						return false;
					}

					//行列都相等
					for(int i=0;i<OldXmlEl.ChildNodes[2].ChildNodes.Count;i++)
					{		
						bool ColEqual=false;

						//查找对应列
						for(int j=0;j<NewXmlEl.ChildNodes[2].ChildNodes.Count;j++)
						{
							bool RowEqual=true;
							for(int k=0;k<OldXmlEl.ChildNodes[2].ChildNodes[i].ChildNodes.Count;k++)
							{
								bool itemEq=false;
								for(int l=0;l<NewXmlEl.ChildNodes[2].ChildNodes[j].ChildNodes.Count;l++)
								{
									if(OldXmlEl.ChildNodes[2].ChildNodes[i].ChildNodes[k].OuterXml==NewXmlEl.ChildNodes[2].ChildNodes[j].ChildNodes[l].OuterXml)
									{
										itemEq=true;
										break;
									}
								}
								if(!itemEq)
								{
									RowEqual=false;
									break;
								}
							}
							if(RowEqual)
							{
								ColEqual=true;
								break;
							}
						}

						if(!ColEqual)
							return false;
					}
				}
			}

			// Sections 0 and 1 are searched together, so a node under section 0 in the old
			// document may match one under section 1 in the new.
			for(int i=0;i<2;i++)
			{
				for(int j=0;j<OldXmlEl.ChildNodes[i].ChildNodes.Count;j++)
				{
					XmlNode OldNode=OldXmlEl.ChildNodes[i].ChildNodes[j];
					bool NodeEqual=false;

					for(int k=0;k<2;k++)
					{
						for(int l=0;l<NewXmlEl.ChildNodes[k].ChildNodes.Count;l++)
						{
							XmlNode NewNode=NewXmlEl.ChildNodes[k].ChildNodes[l];
							// A candidate must agree on name, attribute count and child count; its
							// attributes are then compared pairwise in order.
							if(OldNode.Name==NewNode.Name
								&& OldNode.Attributes.Count==NewNode.Attributes.Count
								&& OldNode.ChildNodes.Count==NewNode.ChildNodes.Count)
							{
								bool AttrEqual=true;
								for(int a=0;a<OldNode.Attributes.Count;a++)
								{
									if(OldNode.Attributes.Item(a).Name!=NewNode.Attributes.Item(a).Name
										|| OldNode.Attributes.Item(a).Value!=NewNode.Attributes.Item(a).Value)
									{
										AttrEqual=false;
										break;
									}
								}
								if(AttrEqual)
								{
									// Once a candidate's attributes match, every old child must
									// appear among its children by OuterXml. A miss returns false
									// at once, without trying further candidates.
									for(int n=0;n<OldNode.ChildNodes.Count;n++)
									{
										bool ChildEqual=false;
										for(int m=0;m<NewNode.ChildNodes.Count;m++)
										{
											if(OldNode.ChildNodes[n].OuterXml==NewNode.ChildNodes[m].OuterXml)
											{
												ChildEqual=true;
												break;
											}
										}
										if(!ChildEqual)
											return false;
									}
									NodeEqual=true;
									break;
								}
							}
						}
						if(NodeEqual)
							break;
					}

					if(!NodeEqual)
						return false;
				}
			}

			return true;

		}
	}
}
