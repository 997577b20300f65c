/*
 * Expands formulas whose names are N followed by digits and collects the N names that the
 * expansions use. Either constructor fills inputF with name-to-expression pairs and then runs Do,
 * where the inputs are formula names, or DoEx, where the inputs are expressions. Both modes call
 * RecursiveDo for every N token and AddVariable on the results. Only formulas whose text contains
 * '*' or '/' are expanded, wrapped in parentheses; every other name stays as written. outputF,
 * which also serves as RecursiveDo's cache, and scVariable hold the results.
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	using System;
	using System.Text;
	using System.Data;
	using System.Collections.Specialized;

	/// <summary>
	/// FormulaAnalyse 的摘要说明。
	/// </summary>
	internal class FormulaAnalyseActual
	{
		private StringDictionary outputF; //输出的公式数据集
		private StringDictionary inputF; //输入的公式数据集
		private string[] input; //输入的字段
		private StringCollection scVariable = new StringCollection();
		private StringCollection scVisiting = new StringCollection(); //正在展开的公式

		public FormulaAnalyseActual(string[] input,DataTable formula,string formulaColumn,bool isEx)
		{
			this.input = input;
			inputF = new StringDictionary();
			// Each row must hold "name=expression": s[0] is the name and s[1] the text up to any
			// second '='. A row without '=' throws, and a repeated name throws from Add.
			for(int i = formula.Rows.Count,j = 0;  j < i; j++)
			{
				string str = formula.Rows[j][formulaColumn].ToString();
				string[] s = str.Split('=');
				inputF.Add(s[0].Trim(),s[1].Trim());
			}
			if(isEx)
				DoEx();
			else
				Do();
		}

		public FormulaAnalyseActual(string[] input,StringDictionary formula,bool isEx)
		{
			this.input = input;
			inputF = formula;
			if(isEx)
				DoEx();
			else
				Do();
		}

		/// <summary>
		/// Each distinct input name first gets an empty entry, so RecursiveDo treats it as
		/// unfinished rather than cached; each name is then expanded once and its N variables are
		/// recorded.
		/// </summary>
		private void Do()
		{
			outputF = new StringDictionary();

			for (int i=0;i<input.Length;i++)
			{
				if(!outputF.ContainsKey(input[i]))
					outputF.Add(input[i],"");
			}
			for(int k=0;k<input.Length;k++)
			{
				if(outputF[input[k]].Equals(""))
				{
					outputF[input[k]] = RecursiveDo(input[k]);
					AddVariable(scVariable,outputF[input[k]]);
				}
			}
		}

		private void DoEx()
		{
			outputF = new StringDictionary();

			for (int i=0;i<input.Length;i++)
			{
				string key = input[i].Replace(" ","");
				if(!outputF.ContainsKey(key))
					outputF.Add(key,"");
			}

			for(int k=0;k<input.Length;k++)
			{
				// The space-stripped text is used as the key in outputF.
				string c = input[k].Replace(" ","");
				if(outputF[c].Equals(""))
				{
					int len = c.Length;
					for(int i=0;i<len;i++)
					{
						if(c[i].Equals('N') || c[i].Equals('n'))
						{
							string inner = "N";
							i = i + 1;
							while(i < len && "0123456789".IndexOf(c[i]) >= 0)
							{
								inner = inner + c[i].ToString();
								i = i + 1; 
							}
							outputF[c] = outputF[c] + RecursiveDo(inner);
							if(i < len)
								outputF[c] = outputF[c] + c[i];
						}
						else
						{
							outputF[c] = outputF[c] + c[i];
						}
					}
					// With N1 = "N3*N4", the input "N1 + N2" is keyed as "N1+N2" and becomes
					// "(N3*N4)+N2". Because that result contains '*', N3, N4 and N2 are recorded;
					// a result without '*' or '/' records the whole expression text as a single
					// variable instead.
					if(outputF[c].IndexOfAny(new char[2]{'*','/'}) > -1)
					{
						AddVariable(scVariable,outputF[c]);
					}
					else
					{
						if(!scVariable.Contains(c))
							scVariable.Add(c);
					}
				}
			}
		}

		private string RecursiveDo(string key)
		{
			string inputStr;
			StringBuilder returnStr = new StringBuilder(30);
			// Expansion happens only when key has a formula and the expanded text contains '*' or
			// '/'. In every other case, including a cycle, the key itself is returned, so an
			// additive formula such as N5 = "N6+N7" stays as "N5".
			if(inputF.ContainsKey(key)) 
			{
				// Results already cached are reused. A key met again while it is being expanded is
				// treated as a leaf variable.
				if(outputF.ContainsKey(key) && !outputF[key].Equals(""))
					return outputF[key].Trim();
				if(scVisiting.Contains(key))
					return key;
				scVisiting.Add(key);

				inputStr = inputF[key].Replace(" ","");
				int len = inputStr.Length;
				for(int i=0;i<inputStr.Length;i++)
				{
					bool n = false;
					if(inputStr[i].Equals('N') || inputStr[i].Equals('n'))
					{
						if(i == 0 || (i>0 && inputStr[i-1]!='"'))
							n = true;
					}
					if(n)
					{
						string inner = "N";
						i = i + 1;
						while(i < len && "0123456789".IndexOf(inputStr[i]) >= 0)
						{
							inner = inner + inputStr[i].ToString();
							i = i + 1; 
						}
						returnStr.Append(RecursiveDo(inner));
						if(i < len)
							returnStr.Append(inputStr[i]);
					}
					else
					{
						if(!inputStr[i].Equals(' '))
							returnStr.Append(inputStr[i]);
					}
				}
				scVisiting.Remove(key);
				if(returnStr.ToString().IndexOfAny(new char[2]{'*','/'}) > -1)
				{
					return "(" + returnStr.ToString() + ")";
				}
			}
			return key;
		}

		/// <summary>
		/// Keys come back lowercased, as StringDictionary stores them, and in hash order.
		/// </summary>
		public StringDictionary GetFormula()
		{
			return outputF;
		}

		public string[] GetVariable()
		{
			string[] result = new string[scVariable.Count];
			scVariable.CopyTo(result,0);
			return result; 
		}

		private void AddVariable(StringCollection sc,string strF)
		{
			int len = strF.Length;
			for(int j=0;j < len;j++)
			{
				bool n = false;
				if(strF[j].Equals('N') || strF[j].Equals('n'))
				{
					if(j == 0 || (j>0 && strF[j-1]!='"'))
						n = true;
				}
				if(n)
				{
					string inner = "N";
					j = j + 1;
					while(j < len && "0123456789".IndexOf(strF[j])>= 0)
					{
						inner = inner + strF[j].ToString();
						j = j + 1;
					} 
					if(!sc.Contains(inner))
						sc.Add(inner);
				}
			}
		}
	}
}
