/*
 * Builds and searches an ordered list of DictionaryDesp column descriptions, mostly filled row by
 * row from a DataView whose column names differ by constructor. Each constructor walks the view in
 * order and appends one item per row through Add, so item order follows the view's sort. Lookups
 * by name or caption compare trimmed strings and return the first match, or null when none
 * matches.
 */
using System;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.Ex.Filter
{
	/// <summary>
	/// Summary description for DictionaryCollection.
	/// </summary>
	public class DictionaryCollection : System.Collections.CollectionBase
	{
		public DictionaryCollection()
		{
		
		}

		/// <summary>
		/// A non-empty type selects the schema with ColName, DataType, bFilter and Source columns.
		/// An empty one selects Name, Type and bCanFilter and leaves Source null. With k equal to
		/// -1, rows whose type is Boolean are skipped.
		/// </summary>
		public DictionaryCollection(DataView dv,int k,string type)
		{
			if( type != string.Empty )
			{
				for(int i=0;i<dv.Count;i++)
				{
					if(k==-1 && dv[i]["DataType"].ToString() == "Boolean")
						continue;

					// A DBNull ColWidth becomes 0; otherwise the cell must hold a boxed int for
					// the cast to succeed. DBNull flags become false.
					DictionaryDesp dicdesp=new DictionaryDesp( dv[i]["ColName"].ToString(),
						dv[i]["Caption"].ToString(),
						dv[i]["ColWidth"] == System.DBNull.Value ? 0 : (int)dv[i]["ColWidth"],
						dv[i]["DataType"].ToString(),
						dv[i]["bUnique"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bUnique"]),
						dv[i]["bFilter"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bFilter"]),
						dv[i]["Source"].ToString() );
			
					this.Add(dicdesp);
				}	
			}
			else
			{
				for(int i=0;i<dv.Count;i++)
				{
					if(k==-1 && dv[i]["Type"].ToString() == "Boolean")
						continue;
					DictionaryDesp dicdesp=new DictionaryDesp( dv[i]["Name"].ToString(),
						dv[i]["Caption"].ToString(),
						dv[i]["ColWidth"] == System.DBNull.Value ? 0 : (int)dv[i]["ColWidth"],
						dv[i]["Type"].ToString(),
						dv[i]["bUnique"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bUnique"]),
						dv[i]["bCanFilter"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bCanFilter"])  );
			
					this.Add(dicdesp);
				}	
			}
		
		}

		public DictionaryCollection(DataView dv)
		{
			for(int i=0;i<dv.Count;i++)
			{
				DictionaryDesp dicdesp=new DictionaryDesp( dv[i]["Name"].ToString(),dv[i]["Caption"].ToString());
			
				this.Add(dicdesp);
			}	
		}
		public DictionaryCollection(DataView dv,string type)
		{
			for(int i=0;i<dv.Count;i++)
			{
				DictionaryDesp dicdesp=new DictionaryDesp( dv[i]["Name"].ToString(),dv[i]["Caption"].ToString());
				// Only the exact string WithSource copies the Source column; any other type leaves
				// Source null.
				if(type == "WithSource")
				{
					dicdesp.Source = dv[i]["Source"].ToString();
				}

				this.Add(dicdesp);
			}	
		}

		public DictionaryCollection(DataView dv,int k)
		{
			for(int i=0;i<dv.Count;i++)
			{
				if(k==-1 && dv[i]["Type"].ToString() == "Boolean")
					continue;

				DictionaryDesp dicdesp=new DictionaryDesp( dv[i]["Name"].ToString(),
														   dv[i]["Caption"].ToString(),
														   dv[i]["ColWidth"] == System.DBNull.Value ? 0 : (int)dv[i]["ColWidth"],
														   dv[i]["Type"].ToString(),
														   dv[i]["bUnique"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bUnique"]),
														   dv[i]["bCanFilter"]!=System.DBNull.Value && Convert.ToBoolean(dv[i]["bCanFilter"]) );
				// bShowInTemplate and referencesource are read only when the view's table has
				// those columns; otherwise the defaults false and null stay.
				if (dv.Table.Columns.Contains("bShowInTemplate"))
                {
					dicdesp.ShowInTemplate = dv[i]["bShowInTemplate"] != System.DBNull.Value && Convert.ToBoolean(dv[i]["bShowInTemplate"]);
                }
				if (dv.Table.Columns.Contains("referencesource"))
                {
					dicdesp.ReferenceSource = dv[i]["referencesource"].ToString();
                }
				this.Add(dicdesp);
			}	
		}

		public DictionaryDesp this[int index]
		{
			get
			{
				return (DictionaryDesp)(List[index]) ;
			}
		}

		/// <summary>
		/// Linear scan, and name must not be null because it is trimmed before comparing. With
		/// items named "A" and then " A ", the first one added is returned.
		/// </summary>
		public DictionaryDesp this[string name]
		{
			get
			{
				for(int i = 0;i < this.Count;i++)
				{
					if (((DictionaryDesp)this.List[i]).Name.Trim() == name.Trim())
					{
						return ((DictionaryDesp)this.List[i]);					
					}
				}  
				return null;
			}
		}

		/// <summary>
		/// Contains compares by reference because DictionaryDesp does not override Equals. Adding
		/// the same instance twice returns its existing index, while a different instance with the
		/// same name is appended.
		/// </summary>
		public int Add(DictionaryDesp value)
		{
			if(Contains(value))
				return IndexOf(value);
			else
			return List.Add(value) ;
		}

		public int IndexOf(DictionaryDesp value)
		{
			return List.IndexOf(value) ;
		}

		public void Insert(int index,DictionaryDesp value)
		{
			List.Insert(index,value) ;
		}

		public void Remove(DictionaryDesp value)
		{
			List.Remove(value) ;
		}

		public bool Contains(DictionaryDesp value)
		{
			return (List.Contains(value) ) ;	
		}

		public bool Contains(string name)
		{
			if(this[name]!=null)
				return true;
			return false;
		}

		public string getCaptionByName(string name)
		{
			for(int i=0;i<this.List.Count;i++)
			{
				if(this[i].Name.Trim()==name.Trim())
					return this[i].Caption;
			}

			return null;
		}

		public string getNameByCaption(string caption)
		{
			for(int i=0;i<this.List.Count;i++)
			{
				if(this[i].Caption.Trim()==caption.Trim())
					return this[i].Name;
			}

			return null;
		}

		/// <summary>
		/// A null name returns null at once, while the other lookups trim their argument without
		/// this check.
		/// </summary>
		public string getSourceByName(string name)
		{
			if(name == null)
				return null;
			for(int i=0;i<this.List.Count;i++)
			{
				if(this[i].Name.Trim()==name.Trim())
					return this[i].Source;
			}

			return null;
		}
	}
}
