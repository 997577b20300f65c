/*
 * List of Condition objects that ties every inserted condition to the collection's owner. Each add
 * or insert path ends in Insert or InsertRange. These set the condition's Owner and, when a
 * project number is supplied that BeSameProjectNo says differs from the owner's, stamp the
 * condition with that number. The untyped overrides pass "" as the project number.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[Guid("8AD97F98-5F56-49ea-90E8-1AB79C50B46D")]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ConditionCollection")]	
	public class ConditionCollection:VBArrayList
	{
		IXmlFormatter _owner;
		public ConditionCollection(IXmlFormatter owner)
		{
			_owner=owner;		
		}

		public override void Add(object condition)
		{
			// The cast throws InvalidCastException for a non-Condition argument; a null argument
			// passes and is stored without stamping.
			this.Add((Condition)condition,"");
		}

		public override void AddRange(object[] conditions)
		{
			// Copying into a Condition array makes the whole call fail before anything is inserted
			// if any element is not a Condition.
			Condition[] typed=new Condition[conditions.Length];
			Array.Copy(conditions,typed,conditions.Length);
			this.AddRange(typed,"");
		}

		public override void Insert(int index, object condition)
		{
			this.Insert(index,(Condition)condition,"");
		}

		public override void InertRange(int index, object[] conditions)
		{
			Condition[] typed=new Condition[conditions.Length];
			Array.Copy(conditions,typed,conditions.Length);
			this.InsertRange(index,typed,"");
		}
		public void Add(Condition condition,string curProjectNo)
		{
			// Appending is an insert at Count, so it goes through the same owner and
			// project-number stamping.
			this.Insert(this.Count,condition,curProjectNo);
		}
		public void AddRange(Condition[] conditions,string curProjectNo)
		{
			this.InsertRange(this.Count,conditions,curProjectNo);
		}

		public void Insert(int index, Condition condition,string curProjectNo)
		{
			{				
				if(condition!=null)
				{
					((IXmlFormatter)condition).Owner=_owner;
					// A null project number skips stamping entirely, while "" from the untyped
					// overloads still reaches the BeSameProjectNo check.
					if(curProjectNo!=null &&  
						!SecDevUtil.BeSameProjectNo(_owner,curProjectNo))
					{
						((IXmlFormatter)condition).SecDevProjectNo=curProjectNo;
					}
				}
			}

			this.InnerList.Insert(index,condition);
		}

		public void InsertRange(int index, Condition[] conditions,string curProjectNo)
		{
			// Every non-null condition is stamped before any is inserted; nulls are inserted as
			// they are.
			foreach(Condition condition in conditions)
			{				
				{				
					if(condition!=null)
					{
						((IXmlFormatter)condition).Owner=_owner;
						if(curProjectNo!=null &&  
							!SecDevUtil.BeSameProjectNo(_owner,curProjectNo))
						{
							((IXmlFormatter)condition).SecDevProjectNo=curProjectNo;
						}
					}
				}
			}
			this.InnerList.InsertRange(index,conditions);
		}
	}
}
