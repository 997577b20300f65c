/*
 * Evaluates infix arithmetic, comparison and logical expressions held as strings, using two stacks
 * and a static precedence table. Calc(string) first normalises the text through
 * StandardExpression, which uppercases it, applies the user functions, appends a '#' end marker
 * and rewrites binary minus as S. It then replaces operand names with values from the input
 * dictionary and reduces the stacks with Operate. Calc() instead evaluates a whole dictionary of
 * named formulas, and RecursiveCalc computes each formula's dependencies first and stores every
 * result in output. Numbers are decimals kept as strings, comparisons give "T" or "F", and any
 * exception ends an evaluation with "0".
 */
namespace SELSARO.SYDAFEN.Common.Util
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Text;
	/// <summary>
	/// 公式参考以下平台计量系统计算
	/// </summary>
	public class CalcExpression
	{
		/// <summary>
		/// Keyed by the operator on top of the stack followed by the incoming operator character.
		/// "&lt;" means push the incoming operator, "&gt;" means reduce the top one first, and "="
		/// means discard a matched pair, such as "(" with ")" or the two '#' markers.
		/// </summary>
		static StringDictionary operatorPriority =  new StringDictionary();//定义数据运算的优先级
		/// <summary>
		/// Truth table for &amp; and |, keyed as left operand, operator, right operand; for example
		/// "T&amp;F" gives "F".
		/// </summary>
		static StringDictionary logicCalc = new StringDictionary();//定义逻辑运算的结果
		/// <summary>
		/// Values looked up by operand name. StringDictionary keys are case-insensitive, so the
		/// uppercased expression still finds names stored in lowercase.
		/// </summary>
		private StringDictionary input;
		/// <summary>
		/// Named formulas evaluated by Calc(). Only the two-argument constructor sets this field,
		/// and that constructor is also the only one that creates output.
		/// </summary>
		private StringDictionary formula;
		private StringDictionary output;
		private StringCollection errMessages = new StringCollection();
		private UserFuncCollection userFuncs = new UserFuncCollection();

		/// <summary>
		/// Replaces the collection created with the field. CalcUserFuncs applies the new collection
		/// to every expression before it is parsed.
		/// </summary>
		public UserFuncCollection UserFuncs
		{
			set
			{
				userFuncs = value;
			}
		}

		/// <summary>
		/// 添加报错的错误信息
		/// </summary>
		/// <param name="errMessage">传入字段：错误信息</param> 
		public void AddErrMessage(string errMessage)
		{
		}  

		/// <summary>
		/// 清空错误信息的集合
		/// </summary>  
		public void ClearErrMessage()
		{
		}    

		/// <summary>
		/// 使用用户自定义的函数规则处理表达式  <p />
		/// 对有自定义函数的部分进行替换和处理 </p>
		/// <example>1.去掉条件选择N串如N0与N1之类 <p />
		/// 2.把D(6)的表达式往集合加入 <p />
		/// 3.使用D(A)函数的部分只进行正常的替换，如?HBU1.H12 替换为N10  <p />
		/// 4.㏕(1,2,3)的部分不作替换<p />
		/// 5.Val(?HBU1.H12)的部分进行替换为Val(N10)  
		/// 6.All 目前只处理最简单的替换 ㏕(1,2,3) 只有这种形式的 替换为1<p />
		/// </example>
		/// </summary>
		/// <param name="str">表达式</param>
		/// <returns>返回处理后的表达式</returns>
		private string CalcUserFuncs(string str)
		{
			// Each function's FindAndCalc receives the text returned by the previous one, so the
			// order of the collection decides the order of the rewrites.
			foreach(IUserFunc objFunc in userFuncs)
			{
				str = objFunc.FindAndCalc(str);  
			}
			return str;
		}
		/// <summary>
		/// calcExpression类的构造函数，参数为输入集合
		/// </summary>
		public CalcExpression(StringDictionary input)
		{
			// Leaves formula and output null, so an instance built this way can only use
			// Calc(string).
			this.input = input;
		}
		/// <summary>
		/// calcExpression类的构造函数，有两个参数，包括名-值对
		/// </summary>
		/// <param name="input">input是输入集合</param>
		/// <param name="formula">formulat是公式集合</param>
		public CalcExpression(StringDictionary input,StringDictionary formula)
		{
			this.input = input;
			this.formula = formula;  
			output = new StringDictionary();
		}
		/// <summary>
		/// 把作减法的减号(-)替换为(S)
		/// </summary>
		/// <param name="sbExpression"></param>
		/// <returns></returns>
		public static String ChangeSubtract(StringBuilder sbExpression)
		{
			// A '-' counts as binary, and becomes 'S', only when the last non-space character
			// before it is a digit or ')'; otherwise it stays '-' and is later read as unary
			// negation. For "3-(-2)" the first '-' follows '3' and becomes S, while the second
			// follows '(' and stays, giving "3S(-2)". The builder passed in is changed in place as
			// well as returned.
			int exprLength = sbExpression.Length;
			bool bSubtract = false;
			for(int index = 0;index < exprLength;index++)
			{
				char cCurrent = sbExpression[index];
				if(cCurrent.ToString().Equals("-"))
				{
					if(bSubtract)
						sbExpression.Replace("-","S",index,1);
					bSubtract = false;
				}
				else
				{
					if(cCurrent != ' ')
					{
						if("0123456789)".IndexOf(cCurrent) >= 0)
							bSubtract = true;
						else
							bSubtract = false;
					}
				}
			} 
			return sbExpression.ToString();
		}
		/// <summary>
		/// 计算标准表达式中的两个运算数
		/// </summary>
		/// <param name="secondOperand">第二个运算数</param>
		/// <param name="firstOperand">第一个运算数</param>
		/// <param name="Operator">二元运算符</param>
		/// <returns></returns>
		private static String Operate(String secondOperand,String firstOperand,String Operator)
		{
			// Operands arrive in pop order, so secondOperand is the right-hand value. For 8 pushed
			// before 2 with "/", the call is Operate("2","8","/") and gives "4".
			Decimal result;
			String calResult = "";

			switch(Operator)
			{
				case "+": //加法
					result = Decimal.Parse(firstOperand) + Decimal.Parse(secondOperand);
					calResult = result.ToString();
					break;
				case "S":
					result = Decimal.Parse(firstOperand) - Decimal.Parse(secondOperand);
					calResult = result.ToString();
					break;
				case "*":
					result = Decimal.Parse(firstOperand) * Decimal.Parse(secondOperand);
					calResult = result.ToString();
					break;
				case "/":
					// A zero divisor gives "0" instead of throwing a DivideByZeroException.
					if(Decimal.Parse(secondOperand) == 0)
					{
						calResult = "0";
						break;
					}
					result = Decimal.Parse(firstOperand) / Decimal.Parse(secondOperand);
					calResult = result.ToString();
					break;
				// In the expression text the comparisons are the single letters D, F, G, A, B and
				// C, and each one returns "T" or "F".
				case "D": //大于符号 >
					if( Decimal.Parse(firstOperand) > Decimal.Parse(secondOperand) )
					{  
						calResult = "T";
					} 
					else  
					{
						calResult = "F";
					}
					break;
				case "F": //小于符号 <
					if( Decimal.Parse(firstOperand) < Decimal.Parse(secondOperand) )
					{
						calResult = "T";
					}
					else
					{
						calResult = "F";
					}
					break;
				case "G": //等于符号 ==
					if( Decimal.Parse(firstOperand) == Decimal.Parse(secondOperand) )
					{
						calResult = "T";
					}
					else
					{
						calResult = "F";
					}
					break;
				case "A": //大于等于符号 >=
					if(Decimal.Parse(firstOperand) >= Decimal.Parse(secondOperand) )
					{
						calResult = "T";
					}
					else
					{
						calResult = "F";
					}
					break;	
				case "B": //小于等于符号 <=
					if(Decimal.Parse(firstOperand) <= Decimal.Parse(secondOperand) )
					{
						calResult = "T";
					}
					else
					{
						calResult = "F";
					}
					break;
				case "C": //不等于符号 !=
					if(Decimal.Compare(Decimal.Parse(firstOperand) , Decimal.Parse(secondOperand)) != 0)
					{
						calResult = "T";
					}
					else
					{
						calResult = "F";
					}
					break;
				// Looks the operand pair up in logicCalc. Operands other than T or F find no
				// entry, the null result throws on ToString, and the caller's catch turns the
				// whole expression into "0".
				case "&":
					calResult = logicCalc[firstOperand + Operator + secondOperand].ToString();
					break;
				case "|":
					calResult = logicCalc[firstOperand + Operator + secondOperand].ToString();
					break;
			}
			return calResult;
		}
		/// <summary>
		/// 计算标准表达式中的一元运算数
		/// </summary>
		/// <param name="operand">一元运算数</param>
		/// <param name="Operator">一元运算符</param>
		/// <returns></returns>
		private static String Operate(String operand,String Operator)
		{
			String calResult = "";
			// Unary minus toggles a leading '-' rather than parsing the number, so "-5" becomes
			// "5" and "5" becomes "-5". The "!" operator accepts only T or F and throws on
			// anything else.
			if(Operator == "-")
				if(operand[0] == '-')
					calResult = operand.Substring(1);
				else
					calResult = "-" + operand;
			else if(Operator == "!")
				if(operand.Equals("T"))
					calResult = "F";
				else if(operand.Equals("F"))
					calResult = "T";   
				else
					throw new Exception("!附件有语法错误");
			return calResult;
		}
		/// <summary>
		/// 将输入表达式置标准的表达式
		/// </summary>
		/// <param name="strExpression">输入表达式</param>
		/// <returns></returns>
		private string StandardExpression(string strExpression)
		{
			// The user functions see uppercase text. The appended '#' pairs with the '#' that the
			// evaluators push first on the operator stack, so "##" ends parsing. The return value
			// of ChangeSubtract is ignored because it changes sbExpression in place.
			strExpression = strExpression.ToUpper();
			strExpression = CalcUserFuncs(strExpression); 
			StringBuilder sbExpression = new StringBuilder(strExpression.ToUpper());
			sbExpression.Append("#");
			ChangeSubtract(sbExpression);
			return sbExpression.ToString();
		}
		/// <summary>
		/// 给定表达式计算结果
		/// </summary>
		/// <param name="strExpression">输入表达式</param>
		/// <returns></returns>
		public string Calc(string strExpression)
		{
			try
			{
				// Characters outside the operator set build the current operand token. Each
				// operator character first pushes that token and is then compared with the top of
				// the operator stack. For "2+3*4#", '+' and '*' are pushed because "#+" and "+*"
				// are "<". At '#' the table calls for a reduction, giving 3*4=12 and then 2+12=14,
				// and "##" finally pops the marker so that 14 is returned.
				strExpression = StandardExpression(strExpression);
				int exprLength = strExpression.Length;
				Stack stackOperator = new Stack();
				Stack stackOperand = new Stack();
				stackOperator.Push("#");
				String strOperand = "";
				for(int index=0; index<exprLength; index++)
				{
					char cTemp = strExpression[index];
					// Every character in this set is an operator, including the letters S, D, F,
					// G, A, B and C, so an operand name containing any of them is split at that
					// letter.
					if("+S*/DFGABC&|()!-#".IndexOf(cTemp) >=0 )
					{  
						if(!strOperand.Equals(""))
						{

							// A token that is a key in input is replaced by its value, and an
							// empty value is read as "0". Any other token, such as a number, is
							// pushed as written.
							if(input.ContainsKey(strOperand))
							{
								if(input[strOperand].Equals(""))
								{
									stackOperand.Push("0");
								}
								else
								{
									stackOperand.Push(input[strOperand]);
								}
							}
							else
							{
								stackOperand.Push(strOperand);
							}
							strOperand = ""; 
						}
						string cOperator;
						// A pair missing from the table makes the indexer return null, and
						// ToString then throws into the catch that returns "0". Two comparisons in
						// a row, such as "1F2F3", fail this way.
						switch(operatorPriority[stackOperator.Peek() + cTemp.ToString()].ToString())
						{
							case "<":
								stackOperator.Push(cTemp);
								break;
							case "=":
								stackOperator.Pop();
								break;
							case ">":
								cOperator = stackOperator.Pop().ToString();
								if(cOperator.Equals("-") | cOperator.Equals("!"))
								{
									stackOperand.Push(Operate(stackOperand.Pop().ToString(),cOperator));
								}
								else
								{
									stackOperand.Push(Operate(stackOperand.Pop().ToString(),stackOperand.Pop().ToString(),cOperator));
								}
								// Stepping back makes the loop read the same character again, so
								// it is compared with each new stack top until it is pushed or
								// matched.
								index--;
								break;
						}
					}
					else
					{
						if(!cTemp.ToString().Equals(" "))
							strOperand += cTemp.ToString();
					}
				}
				// A well-formed expression leaves exactly one value. Anything else, such as an
				// empty expression where "##" simply pops the marker, returns "0".
				if(stackOperand.Count==1)
				{
					return stackOperand.Peek().ToString();
				}
				return "0";  
			}
			catch(Exception)
			{
				return "0";
			} 
		}
		
	/// <summary>
	/// 计算“数据包”集合，只不过包里面全是公式
	/// </summary>
	/// <returns></returns>
		public StringDictionary Calc()
		{
			// Every input key is copied to output, and keys that have a formula are blanked so
			// that an empty value means "not yet computed".
			foreach(DictionaryEntry tempInput in input)
			{
				string inputKey = tempInput.Key.ToString();
				string inputValue = tempInput.Value.ToString();
				if(formula.ContainsKey(inputKey))
				{
					output.Add(inputKey,"");
				}
				else
				{
					output.Add(inputKey,inputValue);
				}
			}
			// Each formula key must also be an input key; otherwise output returns null here and
			// Equals throws outside any catch. Formulas already filled in as dependencies of
			// earlier ones are skipped.
			foreach(DictionaryEntry tempInput in formula)
			{
				if(output[tempInput.Key.ToString()].Equals(""))
					RecursiveCalc(tempInput.Key.ToString());
			}
			return output;
		}
		private void RecursiveCalc(string key)
		{
			try
			{
				// Uses the same parse as Calc(string), but operand names are resolved against
				// output and the result is written to output[key] instead of being returned.
				string strExpression = StandardExpression(formula[key].ToUpper());
				int exprLength = strExpression.Length;
				Stack stackOperator = new Stack();
				Stack stackOperand = new Stack();
				stackOperator.Push("#");
				String strOperand = "";
				for(int index=0; index<exprLength; index++)
				{
					char cTemp = strExpression[index];
					if("+S*/DFGABC&|()!-#".IndexOf(cTemp) >=0 )
					{
						if(!strOperand.Equals(""))
						{ 
							if(output.ContainsKey(strOperand))
							{
								// An operand whose output is still empty is computed first by
								// recursion, so formulas may depend on each other in any order. A
								// plain input with an empty value has no formula, so the recursive
								// call throws inside its own catch and stores "0".
								if(output[strOperand].Equals(""))
								{
									RecursiveCalc(strOperand);
								}
								stackOperand.Push(output[strOperand]);
							}
							else
							{
								stackOperand.Push(strOperand);
							}
							strOperand = ""; 
						}
						string cOperator;
						switch(operatorPriority[stackOperator.Peek() + cTemp.ToString()].ToString())
						{
							case "<":
								stackOperator.Push(cTemp);
								break;
							case "=":
								stackOperator.Pop();
								break;
							case ">":
								cOperator = stackOperator.Pop().ToString();
								if(cOperator.Equals("-") | cOperator.Equals("!"))
								{
									stackOperand.Push(Operate(stackOperand.Pop().ToString(),cOperator));
								}
								else
								{
									stackOperand.Push(Operate(stackOperand.Pop().ToString(),stackOperand.Pop().ToString(),cOperator));
								}
								index--;
								break;
						}
					}
					else
					{
						if(!cTemp.ToString().Equals(" "))
							strOperand += cTemp.ToString(); 
					}
				}
				if(stackOperand.Count==1)
				{
					output[key] = stackOperand.Peek().ToString();
					return;
				}
				output[key] = "0";
			}
			catch(Exception)
			{
				// Any parse or arithmetic failure stores "0" for this key, so formulas that use it
				// read 0.
				output[key] = "0";
			} 
		}
		static CalcExpression()
		{
			#region 新的优先级1.优先计算实数 2.先算乘除 3.先算加减
			logicCalc.Add("T&T","T");
			logicCalc.Add("T&F","F");
			logicCalc.Add("F&T","F");
			logicCalc.Add("F&F","F");
			logicCalc.Add("T|T","T");
			logicCalc.Add("T|F","T");
			logicCalc.Add("F|T","T");
			logicCalc.Add("F|F","F");
			// "+*" is "<", so multiplication binds tighter than addition, and "++" is ">", so
			// operators of equal rank reduce left to right. From tightest to loosest the ranks are
			// unary minus, then * and /, then + and S, then the comparisons, then "!", then & and
			// | together. '(' is always pushed and ')' reduces until it meets its '('.
			operatorPriority.Add("++", ">"); //下标相应的值等于相应的意思
			operatorPriority.Add("+S", ">"); //S 表示减号 下同
			operatorPriority.Add("+*", "<"); operatorPriority.Add("+/", "<"); operatorPriority.Add("+D", ">");
			operatorPriority.Add("+F", ">"); operatorPriority.Add("+G", ">"); operatorPriority.Add("+A", ">");
			operatorPriority.Add("+B", ">"); operatorPriority.Add("+C", ">"); operatorPriority.Add("+&", ">");
			operatorPriority.Add("+|", ">"); operatorPriority.Add("+(", "<"); operatorPriority.Add("+)", ">");
			operatorPriority.Add("+-", "<"); operatorPriority.Add("+#", ">"); operatorPriority.Add("S+", ">");
			operatorPriority.Add("SS", ">"); operatorPriority.Add("S*", "<"); operatorPriority.Add("S/", "<");
			operatorPriority.Add("SD", ">"); operatorPriority.Add("SF", ">"); operatorPriority.Add("SG", ">");
			operatorPriority.Add("SA", ">"); operatorPriority.Add("SB", ">"); operatorPriority.Add("SC", ">");
			operatorPriority.Add("S&", ">"); operatorPriority.Add("S|", ">"); operatorPriority.Add("S(", "<");
			operatorPriority.Add("S)", ">"); operatorPriority.Add("S-", "<"); operatorPriority.Add("S#", ">");
			operatorPriority.Add("*+", ">"); operatorPriority.Add("*S", ">"); operatorPriority.Add("**", ">");
			operatorPriority.Add("*/", ">"); operatorPriority.Add("*D", ">"); operatorPriority.Add("*F", ">");
			operatorPriority.Add("*G", ">"); operatorPriority.Add("*A", ">"); operatorPriority.Add("*B", ">");
			operatorPriority.Add("*C", ">"); operatorPriority.Add("*&", ">"); operatorPriority.Add("*|", ">");
			operatorPriority.Add("*(", "<"); operatorPriority.Add("*)", ">"); operatorPriority.Add("*-", "<");
			operatorPriority.Add("*#", ">"); operatorPriority.Add("/+", ">"); operatorPriority.Add("/S", ">");
			operatorPriority.Add("/*", ">"); operatorPriority.Add("//", ">"); operatorPriority.Add("/D", ">");
			operatorPriority.Add("/F", ">"); operatorPriority.Add("/G", ">"); operatorPriority.Add("/A", ">");
			operatorPriority.Add("/B", ">"); operatorPriority.Add("/C", ">"); operatorPriority.Add("/&", ">");
			operatorPriority.Add("/|", ">"); operatorPriority.Add("/(", "<"); operatorPriority.Add("/)", ">");
			operatorPriority.Add("/-", "<"); operatorPriority.Add("/#", ">"); operatorPriority.Add("D+", "<");
			operatorPriority.Add("DS", "<"); operatorPriority.Add("D*", "<"); operatorPriority.Add("D/", "<");
			operatorPriority.Add("D&", ">"); operatorPriority.Add("D|", ">"); operatorPriority.Add("D(", "<");
			operatorPriority.Add("D)", ">"); operatorPriority.Add("D-", "<"); operatorPriority.Add("D#", ">");
			operatorPriority.Add("F+", "<"); operatorPriority.Add("FS", "<"); operatorPriority.Add("F*", "<");
			operatorPriority.Add("F/", "<"); operatorPriority.Add("F&", ">"); operatorPriority.Add("F|", ">");
			operatorPriority.Add("F(", "<"); operatorPriority.Add("F)", ">"); operatorPriority.Add("F-", "<");
			operatorPriority.Add("F#", ">"); operatorPriority.Add("G+", "<"); operatorPriority.Add("GS", "<");
			operatorPriority.Add("G*", "<"); operatorPriority.Add("G/", "<"); operatorPriority.Add("G&", ">");
			operatorPriority.Add("G|", ">"); operatorPriority.Add("G(", "<"); operatorPriority.Add("G)", ">");
			operatorPriority.Add("G-", "<"); operatorPriority.Add("G#", ">"); operatorPriority.Add("A+", "<");
			operatorPriority.Add("AS", "<"); operatorPriority.Add("A*", "<"); operatorPriority.Add("A/", "<");
			operatorPriority.Add("A&", ">"); operatorPriority.Add("A|", ">"); operatorPriority.Add("A(", "<");
			operatorPriority.Add("A)", ">"); operatorPriority.Add("A-", "<"); operatorPriority.Add("A#", ">");
			operatorPriority.Add("B+", "<"); operatorPriority.Add("BS", "<"); operatorPriority.Add("B*", "<");
			operatorPriority.Add("B/", "<"); operatorPriority.Add("B&", ">"); operatorPriority.Add("B|", ">");
			operatorPriority.Add("B(", "<"); operatorPriority.Add("B)", ">"); operatorPriority.Add("B-", "<");
			operatorPriority.Add("B#", ">"); operatorPriority.Add("C+", "<"); operatorPriority.Add("CS", "<");
			operatorPriority.Add("C*", "<"); operatorPriority.Add("C/", "<"); operatorPriority.Add("C&", ">");
			operatorPriority.Add("C|", ">"); operatorPriority.Add("C(", "<"); operatorPriority.Add("C)", ">");
			operatorPriority.Add("C-", "<"); operatorPriority.Add("C#", ">"); operatorPriority.Add("&+", "<");
			operatorPriority.Add("&S", "<"); operatorPriority.Add("&*", "<"); operatorPriority.Add("&/", "<");
			operatorPriority.Add("&D", "<"); operatorPriority.Add("&F", "<"); operatorPriority.Add("&G", "<");
			operatorPriority.Add("&A", "<"); operatorPriority.Add("&B", "<"); operatorPriority.Add("&C", "<");
			operatorPriority.Add("&&", ">"); operatorPriority.Add("&|", ">"); operatorPriority.Add("&(", "<");
			operatorPriority.Add("&)", ">"); operatorPriority.Add("&-", "<"); operatorPriority.Add("&!", "<");
			operatorPriority.Add("&#", ">"); operatorPriority.Add("|+", "<"); operatorPriority.Add("|S", "<");
			operatorPriority.Add("|*", "<"); operatorPriority.Add("|/", "<"); operatorPriority.Add("|D", "<");
			operatorPriority.Add("|F", "<"); operatorPriority.Add("|G", "<"); operatorPriority.Add("|A", "<");
			operatorPriority.Add("|B", "<"); operatorPriority.Add("|C", "<"); operatorPriority.Add("|&", ">");
			operatorPriority.Add("||", ">"); operatorPriority.Add("|(", "<"); operatorPriority.Add("|)", ">");
			operatorPriority.Add("|-", "<"); operatorPriority.Add("|!", "<"); operatorPriority.Add("|#", ">");
			operatorPriority.Add("(+", "<"); operatorPriority.Add("(S", "<"); operatorPriority.Add("(*", "<");
			operatorPriority.Add("(/", "<"); operatorPriority.Add("(D", "<"); operatorPriority.Add("(F", "<");
			operatorPriority.Add("(G", "<"); operatorPriority.Add("(A", "<"); operatorPriority.Add("(B", "<");
			operatorPriority.Add("(C", "<"); operatorPriority.Add("(&", "<"); operatorPriority.Add("(|", "<");
			operatorPriority.Add("((", "<"); operatorPriority.Add("(-", "<"); operatorPriority.Add("(!", "<");
			operatorPriority.Add("()", "="); operatorPriority.Add(")+", ">"); operatorPriority.Add(")S", ">");
			operatorPriority.Add(")*", ">"); operatorPriority.Add(")/", ">"); operatorPriority.Add(")D", ">");
			operatorPriority.Add(")F", ">"); operatorPriority.Add(")G", ">"); operatorPriority.Add(")A", ">");
			operatorPriority.Add(")B", ">"); operatorPriority.Add(")C", ">"); operatorPriority.Add(")&", ">");
			operatorPriority.Add(")|", ">"); operatorPriority.Add("))", ">"); operatorPriority.Add(")-", ">");
			operatorPriority.Add(")!", ">"); operatorPriority.Add(")#", ">"); operatorPriority.Add("-+", ">");
			operatorPriority.Add("-S", ">"); operatorPriority.Add("-*", ">"); operatorPriority.Add("-/", ">");
			operatorPriority.Add("-D", ">"); operatorPriority.Add("-F", ">"); operatorPriority.Add("-G", ">");
			operatorPriority.Add("-A", ">"); operatorPriority.Add("-B", ">"); operatorPriority.Add("-C", ">");
			operatorPriority.Add("-&", ">"); operatorPriority.Add("-|", ">"); operatorPriority.Add("-!", ">");
			operatorPriority.Add("-(", "<"); operatorPriority.Add("-)", ">"); operatorPriority.Add("-#", ">");
			operatorPriority.Add("!+", "<"); operatorPriority.Add("!S", "<"); operatorPriority.Add("!*", "<");
			operatorPriority.Add("!/", "<"); operatorPriority.Add("!D", "<"); operatorPriority.Add("!F", "<");
			operatorPriority.Add("!G", "<"); operatorPriority.Add("!A", "<"); operatorPriority.Add("!B", "<");
			operatorPriority.Add("!C", "<"); operatorPriority.Add("!&", ">"); operatorPriority.Add("!|", ">");
			operatorPriority.Add("!-", "<"); operatorPriority.Add("!#", ">"); operatorPriority.Add("#+", "<");
			operatorPriority.Add("#S", "<"); operatorPriority.Add("#*", "<"); operatorPriority.Add("#/", "<");
			operatorPriority.Add("#D", "<"); operatorPriority.Add("#F", "<"); operatorPriority.Add("#G", "<");
			operatorPriority.Add("#A", "<"); operatorPriority.Add("#B", "<"); operatorPriority.Add("#C", "<");
			operatorPriority.Add("#&", "<"); operatorPriority.Add("#|", "<"); operatorPriority.Add("#(", "<");
			operatorPriority.Add("#-", "<"); operatorPriority.Add("#!", "<"); operatorPriority.Add("##", "=");
			
			#endregion

		}
	}
}
