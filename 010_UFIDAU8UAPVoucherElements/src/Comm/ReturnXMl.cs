/*
 * Builds a serializable summary of saved rows. Each ReturnDataRow pairs a row's old and new
 * primary key value with an operation state, and a ReturnTable groups these rows under a table
 * name and key field. The table keeps its rows in a private list. XmlSerializer reaches that list
 * only through the ReturnRows array property, so reading gives a copy and writing merges into the
 * list. Tables compare equal by table name alone.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
	[XmlRootAttribute("Table", IsNullable=false, Namespace="")]
	public class ReturnTable {
		/// <summary>
		/// ReturnRows exposes this list to serialization. A row reference appears here at most
		/// once, because Add and the ReturnRows setter both skip rows already present by reference.
		/// </summary>
		[XmlIgnore]private List<ReturnDataRow> rows;

		public ReturnTable() 
		{ 
			rows = new List<ReturnDataRow>();
		} 
	
		private string tableName;

		[XmlAttributeAttribute()]
		public string TableName 
		{  
			get { return tableName; }
			set { tableName = value; }
		}

		private string primaryKeyField;

		[XmlAttributeAttribute()]
		public string PrimaryKeyField 
		{
			get { return primaryKeyField; }
			set { primaryKeyField = value; }
		}

		[XmlArrayItemAttribute("Row", IsNullable=true)]
		[XmlArrayAttribute(ElementName = "Rows", IsNullable=true)]
		public ReturnDataRow[] ReturnRows 
		{ 
			get 
            { 
                return rows.ToArray(); 
            }
            // This setter merges rather than replaces: existing rows stay, and incoming rows
            // already in the list by reference are skipped.
            set { foreach (ReturnDataRow r in value) {
                if (rows.IndexOf(r)>-1) continue;
                rows.Add(r); } }
		} 
		public ReturnTable(string TableName, string primaryKey) 
		{ 
			tableName = TableName; 
			primaryKeyField = primaryKey; 
			rows = new List<ReturnDataRow>();
		} 

		public void Add(ReturnDataRow row) 
		{ 
            if (rows.IndexOf(row)<0)
                rows.Add(row); 
		} 

		public void Delete(object NewPkValue, object OldPkValue)
		{
            // The loop runs over a copy so rows can be removed mid-loop. The stored keys are
            // strings, so only string arguments with the same text match.
            foreach(ReturnDataRow r in rows.ToArray())
            {
                if (r.NewPkValue.Equals(NewPkValue) && r.OldPkValue.Equals(OldPkValue))
                rows.Remove(r);
            }
		}


        /// <summary>
        /// Equality and GetHashCode both rest on tableName only, so two tables with the same name
        /// but different rows count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is ReturnTable)
            {
                ReturnTable t = (ReturnTable)obj;
                return string.Equals(t.tableName, tableName);
            }
            else
                return base.Equals(obj);
        }

        public override int GetHashCode()
        {
            return this.tableName.GetHashCode();
        }
	}
	 
	[XmlRootAttribute("Row", IsNullable=false, Namespace="")]
	public class ReturnDataRow 
	{ 

		private string tablename; 
		private string oldPkValue; 
		private string newPkValue;  
		private EnumRowState opType; 

		[XmlAttributeAttribute()]
		public string TableName { get { return tablename; } }

		[XmlAttributeAttribute()]
		public string OldPkValue 
		{   
			get { return oldPkValue; }
			set { oldPkValue = value;}
		}

		[XmlAttributeAttribute()]
		public string NewPkValue 
		{   
			get { return newPkValue; }
			set { newPkValue = value;}
		}

		[XmlAttributeAttribute(AttributeName="OprationType")]
		public EnumRowState OpType 
		{   
			get { return opType; }
			set { opType = value;}
		}

		public ReturnDataRow(string TableName, object OldPkValue, object NewPkValue, EnumRowState optype) 
		{ 
			// A null key becomes an empty string, and any other key keeps its ToString text, so 5
			// is stored as "5".
			oldPkValue = OldPkValue==null?"":OldPkValue.ToString(); 
			newPkValue = NewPkValue==null?"":NewPkValue.ToString(); 
			tablename = TableName;
			opType = optype;
		} 

		public ReturnDataRow() {}
	}
}
