/*
 * Keeps an ordered list of archive columns plus two hashtables that index the same objects by
 * column code and by column name, and converts the set to and from a Columns XML element. Add, the
 * removals and Clear each change all three stores together. Lookups go through the hashtables,
 * while enumeration, the int indexer and GetXml follow list order. RegulateColumnOrder rebuilds
 * the collection through a temporary one, and ReadXml sends each parsed column through Add, so
 * loaded data meets the same uniqueness checks.
 */
using System;
using System.Collections;
using System.Xml;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// ArchiveColumnCollection 的摘要说明。
	/// </summary>
	public class ArchiveColumnCollection : IXmlSerialization
	{
	
		/// <summary>
		/// Holds the columns in insertion order; enumeration, the int indexer, GetXml and
		/// RegulateColumnOrder all use this order.
		/// </summary>
		ArrayList columns = new ArrayList();

		/// <summary>
		/// Code and name lookups. Each key is unique because Add throws on a repeat, and both
		/// tables hold the same objects as the list.
		/// </summary>
		Hashtable hashColumnsByCode = new Hashtable();
		Hashtable hashColumnsByName = new Hashtable();
		
		public ArchiveColumnCollection()
		{
		
		}

		public void Add(ArchiveColumn obj)
		{
			// The name check and the code table come before the list, so a duplicate name or code
			// throws with nothing added.
			if (hashColumnsByName.ContainsKey(obj.ColumnName))
			{
				//自定义报表 栏目 {0} 重复
				throw new AppException("Archive.ColumnNameRepeated",
					new string[]{obj.ColumnName});
			}
			hashColumnsByCode.Add(obj.ColumnCode,obj);
			hashColumnsByName.Add(obj.ColumnName,obj);
			columns.Add(obj);
		
		}

		/// <summary>
		/// The code must be present: for an unknown code the indexer yields null, and reading its
		/// ColumnCode then throws.
		/// </summary>
		public void Remove(string columnCode)
		{
			ArchiveColumn col = this[columnCode];
			columns.Remove(col);
			hashColumnsByCode.Remove(col.ColumnCode);
			hashColumnsByName.Remove(col.ColumnName);
		}

		public void RemoveAt(int index)
		{
			ArchiveColumn col = this[index];
			columns.Remove(col);
			hashColumnsByCode.Remove(col.ColumnCode);
			hashColumnsByName.Remove(col.ColumnName);
		}

		public bool Contains(string columnCode)
		{
			return hashColumnsByCode.ContainsKey(columnCode);
		}

		public bool ContainColumnName(string columnName)
		{
			return hashColumnsByName.ContainsKey(columnName);
		}

		public ArchiveColumn this[string columnCode]
		{
			get{ return( (ArchiveColumn)hashColumnsByCode[columnCode] ) ;}
		}

		public ArchiveColumn this[int index]
		{
			get{return  (ArchiveColumn)columns[index] ;}
		}

		public int Count
		{
			get{ return columns.Count;}
		}

		#region 实现GetEnumerator()
		/// <summary>
		/// 获取枚举器
		/// </summary>
		/// <returns>对象的枚举器</returns>
		public IEnumerator GetEnumerator()
		{
			return columns.GetEnumerator();
		}
		
		
		#endregion

		public ArchiveColumn GetColumnByName(string columnName)
		{
			if (this.hashColumnsByName.ContainsKey(columnName) )
			{
				return (ArchiveColumn)hashColumnsByName[columnName];
			}
			else
			{
				return null;
			}
		}

		public ArrayList GetColumnNames()
		{
			ArrayList al = new ArrayList();
			foreach (ArchiveColumn col in this)
			{
				al.Add(col.ColumnName);
			}
			return al;
		}

		/// <summary>
		/// 清除当前集合对象中的所有对象
		/// </summary>
		public void Clear()
		{
			columns.Clear();
			hashColumnsByCode.Clear();
			hashColumnsByName.Clear();
		}

		/// <summary>
		/// 指定类型的栏目
		/// </summary>
		/// <param name="type">栏目类型</param>
		/// <returns>返回该类型的栏目
		/// 如果该栏目类型不存在，则返回空</returns>
		public ArchiveColumn GetColumnByType(BGEnum.ColumnType type)
		{
			// Returns the first column of that type in list order, or null when none matches.
			foreach (ArchiveColumn col in this)
			{
				if (col.Type == type) return col;
			}
			return null;
		}

		/// <summary>
		/// 除分片、主键栏目外的栏目
		/// </summary>
		public ArrayList GeneralColumns
		{
			// Builds a new list on each read, holding only General columns in list order.
			get
			{
				ArrayList al = new ArrayList();
				foreach (ArchiveColumn col in this)
				{
					if (col.Type == BGEnum.ColumnType.General)
					{
                        al.Add(col);
					}
				}
                return al;
			}
		}
		/// <summary>
		/// Reorders the columns to follow columnNames and drops any column not named there; for
		/// columns A, B, C and names [C, A] the result is C, A. A missing name throws before Clear,
		/// and so does a name listed twice (through the temporary Add), so on either failure the
		/// collection is unchanged.
		/// </summary>
		public void RegulateColumnOrder(ArrayList columnNames)
		{
			ArchiveColumnCollection cols = new ArchiveColumnCollection();
			foreach (string columnName in columnNames)
			{
				if (!hashColumnsByName.ContainsKey(columnName))
				{
					//自定义报表 栏目 {0} 不存在
					throw new AppException("Archive.ColumnDeleted",
						new string[]{columnName});
				}
				cols.Add(this.GetColumnByName(columnName));
			}
			this.Clear();
			foreach (ArchiveColumn col in cols)
			{
				this.Add(col);
			}
		}

		public ArrayList ColumnCodes
		{
			get
			{
				ArrayList al = new ArrayList();
				foreach (ArchiveColumn col in this)
				{
					al.Add(col.ColumnCode);
				}
				return al;
			}
		}

		/// <summary>
		/// 是否与另一个集合相同
		/// </summary>
		/// <param name="otherColumns">另一个集合</param>
		/// <returns>如果相同则返回true,否则返回false.
		/// 如果两集合的栏目名称、类型、长度、小数位数相同，那么是相同的。</returns>
		public bool IsSame(ArchiveColumnCollection otherColumns)
		{
			// Equal counts plus a same-named match for each column mean both name sets are equal,
			// since names are unique; column order and column codes are not compared.
			if (this.Count != otherColumns.Count) return false;
			ArchiveColumn col;
			foreach (ArchiveColumn curCol in this)
			{
				col = otherColumns.GetColumnByName(curCol.ColumnName);
				if (col == null) return false;
				if (curCol.DataLength != col.DataLength) return false;
				if (curCol.DataType != col.DataType) return false;
				if (curCol.Precision != col.Precision) return false;
				if (curCol.Type != col.Type) return false;
			}
			return true;
		}

		public bool ContainGeneralColumn()
		{
			foreach (ArchiveColumn col in this)
			{
				if (col.Type == BGEnum.ColumnType.General)
				{
					return true;
				}
			}
			return false;
		}

        

		#region IXmlSerialization Members

		/// <summary>
		/// Writes one Column element per entry in list order, each holding code, name, kind, data
		/// type, length, precision and order as text; enum values are written through ToString.
		/// </summary>
		public string GetXml()
		{
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.LoadXml("<Columns/>");
			XmlElement columnsEle = xmlDoc.DocumentElement;
			foreach (ArchiveColumn col in this)
			{
				XmlElement xmlCol = xmlDoc.CreateElement("Column");
				columnsEle.AppendChild(xmlCol);
				XmlElement xmlEle = xmlDoc.CreateElement("ColumnCode");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.ColumnCode;
				xmlEle = xmlDoc.CreateElement("ColumnName");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.ColumnName;
				xmlEle = xmlDoc.CreateElement("Type");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.Type.ToString();
				xmlEle = xmlDoc.CreateElement("DataType");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.DataType.ToString();
				xmlEle = xmlDoc.CreateElement("DataLength");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.DataLength.ToString();
				xmlEle = xmlDoc.CreateElement("Precision");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.Precision.ToString();
				xmlEle = xmlDoc.CreateElement("Order");
				xmlCol.AppendChild(xmlEle);
				xmlEle.InnerText = col.Order.ToString();

			}
			return xmlDoc.InnerXml;
		}

		/// <summary>
		/// Parses the string and reads its root element. Columns are appended to the current ones,
		/// so a name or code already present makes Add throw.
		/// </summary>
		public void ReadXml(string xml)
		{
			
			System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.LoadXml(xml);
			ReadXml(xmlDoc.DocumentElement);
		}
		

		public void ReadXml(XmlNode columnsNode)
		{
			// A null node adds nothing.
			if(columnsNode==null)return ;
			// Each child is read as a column; all seven child elements are looked up, and Order
			// must hold an integer.
			foreach (XmlNode node in columnsNode.ChildNodes)
			{
				ArchiveColumn col = new ArchiveColumn();
				col.ColumnCode = node.SelectSingleNode("ColumnCode").InnerText;
				// An empty code is replaced with a new GUID string, so the code table still gets a
				// distinct key.
				if (col.ColumnCode == "") 
				{
					col.ColumnCode = Guid.NewGuid().ToString();
				}
				col.ColumnName = node.SelectSingleNode("ColumnName").InnerText;
				col.DataType = BGEnum.ToColumnDataType(node.SelectSingleNode("DataType").InnerText);
				col.Type = BGEnum.ToColumnType(node.SelectSingleNode("Type").InnerText);
				// Empty length or precision text becomes 0 instead of going to Convert.ToInt32,
				// which throws on an empty string.
				if (node.SelectSingleNode("DataLength").InnerText== "") 
					col.DataLength = 0;
				else
					col.DataLength = Convert.ToInt32(node.SelectSingleNode("DataLength").InnerText);
				if (node.SelectSingleNode("Precision").InnerText== "") 
					col.Precision = 0;
				else
					col.Precision = Convert.ToInt32(node.SelectSingleNode("Precision").InnerText);
				col.Order = Convert.ToInt32(node.SelectSingleNode("Order").InnerText);
				this.Add(col);
			}
		}

			

		#endregion
	}
}
