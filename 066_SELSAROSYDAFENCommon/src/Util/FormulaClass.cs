/*
 * Splits a list of "name=expression" strings into multiplicative formulas and additive ones. A
 * formula is multiplicative if, after the UserFuncSelect replacement, its text contains '*', '/'
 * or '(', or if its right side uses the name of a formula already marked; marking repeats until no
 * new ones are found. Marked formulas go into dicMultiply, and their entries in the caller's own
 * array are replaced by the bare name. ArrAdd then holds the entries that still contain '='.
 */
namespace SELSARO.SYDAFEN.Common.Util
{ 
	#region using

	using System;
	using System.Collections;
	using System.Collections.Specialized; 
	#endregion

	/// <summary>
	/// FormulaClass 处理加乘表达式。
	/// </summary>
	public class FormulaClass
	{
		private string[] expressions;
		private int count;
		string[] arrAdd;

		StringDictionary dicMultiply = new StringDictionary();
		int countMultiply = 0;
		UserFuncCollection userFuncs = new UserFuncCollection();
		StringCollection errMessages = new StringCollection();

		public FormulaClass(string[] expressions)
		{
			userFuncs.Add(new UserFuncSelect(null));
			this.expressions = expressions;
			count = expressions.Length;
			if(count > 0)
				Do();
			SetArrAdd();
		}

		public string[] ArrAdd
		{
			get
			{
				return arrAdd;
			}
		}

		public StringDictionary DicMultiply
		{
			get
			{
				return dicMultiply;
			} 
		}

		/// <summary>
		/// Rebuilds "name=expression" strings from dicMultiply. Names come back lowercased, as
		/// StringDictionary stores keys, and in hash order rather than input order.
		/// </summary>
		public string[] GetArrMultiply()
		{
			string[] result = new string[countMultiply];

			int i = 0;
			foreach(DictionaryEntry de in dicMultiply)
			{
				result[i]  = de.Key + "=" + de.Value;
				i++;
			}
			return result;
		}

		private void Do()
		{
			int equalIndex;
			string strMultiply;
			StringCollection scTemp = new StringCollection();
			int i;
			string temp;

			for(i = 0;i< count;i++)
			{
				temp = expressions[i];

				foreach(IUserFunc func in userFuncs)
				{
					temp = func.FindAndReplaceZero(temp);
				}
				equalIndex = temp.IndexOf('=');
				if(temp.IndexOfAny(new char[3] {'*','/','('}) >= 0)
				{
					strMultiply = temp.Substring(0,equalIndex).Trim();
					scTemp.Add(strMultiply);
					countMultiply++;
					dicMultiply.Add(strMultiply,expressions[i].Substring(equalIndex+1).Trim());
					expressions[i] = strMultiply;
				}
				else
				{
					FindAndDeal(i,equalIndex,scTemp);
				}
			}

			if(scTemp.Count == 0)
			{
				arrAdd = expressions;
				return;
			}
			
			// Cycles through the list until scTemp is empty. An entry already reduced to a bare
			// name is dropped from scTemp, and an entry that still holds '=' is checked again
			// against the names left in scTemp, which can mark it and add its name.
			i = 0;
			while(true)
			{
				equalIndex = expressions[i].IndexOf('=');
				if(equalIndex < 0 )
				{
					scTemp.Remove(expressions[i]);
					if(scTemp.Count==0)
						return;
				}
				else
				{
					FindAndDeal(i,equalIndex,scTemp);
				}
				i++;
				if(i == count)
					i = 0;
			}
		}

		private void FindAndDeal(int i,int equalIndex,StringCollection scTemp)
		{
			string strMultiply = expressions[i].Substring(0,equalIndex).Trim();
			foreach(string strScT in scTemp)
			{
				strMultiply = expressions[i].Substring(0,equalIndex).Trim();
				int index = expressions[i].IndexOf(strScT,equalIndex+1);
				bool findReplace = false;
				// The search starts after '=', so the formula's own name is never matched.
				while(index > 0)
				{
					int position 
						= index + strScT.Length;
					if(expressions[i].Length == position)
					{
						findReplace = true;
						break;
					}
					// A match counts only if it is followed by the end of the text or a non-digit,
					// so N1 is not found inside N12.
					if("0123456789".IndexOf(expressions[i].Substring(position,1)) < 0)
					{
						findReplace = true;
						break;
					}
					index = expressions[i].IndexOf(strScT,position);	
				}
				if(findReplace)
				{
					// Adding to scTemp while enumerating it would make the next step of the
					// foreach throw, so the loop breaks right after the Add.
					scTemp.Add(strMultiply);
					countMultiply++;
					dicMultiply.Add(strMultiply,expressions[i].Substring(equalIndex+1).Trim());
					expressions[i] = strMultiply;
					break;
				}
			}
		}
		 
		private void SetArrAdd()
		{
			if(dicMultiply.Count==0)
			{
				arrAdd = expressions;
				return;
			}
			arrAdd = new string[count - countMultiply];
			for(int index1=0,index2=0;index1<count;index1++)
			{
				if(expressions[index1].IndexOf('=')>0)
				{
					arrAdd[index2] = expressions[index1];
					index2++;
				} 
			}
		}
	}
}
