/*
 * Exception for syntax and evaluation errors that can record the line and column of the offending
 * token. The token-sequence constructor builds a message naming the token found and the sequences
 * expected, then records the position of the token after the current one, falling back to the
 * current token. Constructors that take only a message leave line and column at 0.
 */
using System;
using System.Runtime.Serialization;
using System.Text;

namespace SelsaRo.U8.Framework.NEP
{
	/// <summary>
	/// 语法分析与求值异常。由解析器在遇到非期望记号时抛出（带行、列与期望记号），
	/// 也由函数与运算符在参数无法处理时抛出（只带信息）。
	/// </summary>
	[Serializable]
	public class ParseException : Exception
	{
		private int m_line;
		private int m_column;

		public ParseException() : base("语法错误.")
		{
		}

		public ParseException(string message) : base(message)
		{
		}

		/// <summary>
		/// 在记号 token 处发生的错误。
		/// </summary>
		internal ParseException(Token token, string message) : base(message)
		{
			SetPosition(token);
		}

		/// <summary>
		/// 当前记号之后的记号不是期望的记号：expectedTokenSequences 是期望的记号序列，
		/// tokenImage 给出每种记号的文字。
		/// </summary>
		internal ParseException(Token currentToken, int[][] expectedTokenSequences, string[] tokenImage)
			: base(BuildMessage(currentToken, expectedTokenSequences, tokenImage))
		{
			SetPosition(currentToken.NextToken != null ? currentToken.NextToken : currentToken);
		}

		protected ParseException(SerializationInfo si, StreamingContext sc) : base(si, sc)
		{
		}

		private void SetPosition(Token token)
		{
			// A null token leaves line and column at 0.
			if (token == null)
				return;
			m_line = token.BeginLine;
			m_column = token.BeginColumn;
		}

		private static string BuildMessage(Token currentToken, int[][] expectedTokenSequences, string[] tokenImage)
		{
			Token next = currentToken.NextToken != null ? currentToken.NextToken : currentToken;
			StringBuilder sb = new StringBuilder();
			sb.Append("第 " + next.BeginLine + " 行, 第 " + next.BeginColumn + " 列遇到 ");
			// A token of kind 0 is shown by tokenImage[0] instead of its own image text.
			sb.Append(next.Kind == 0 ? tokenImage[0] : "\"" + next.Image + "\"");
			sb.Append(".");
			if (expectedTokenSequences.Length > 0)
			{
				sb.Append(" 期望:");
				// Sequences are separated by commas and tokens within one sequence by spaces; e.g.
				// sequences {a} and {b, c} append the images as "a, b c".
				for (int i = 0; i < expectedTokenSequences.Length; i++)
				{
					sb.Append(i == 0 ? " " : ", ");
					for (int j = 0; j < expectedTokenSequences[i].Length; j++)
					{
						if (j > 0)
							sb.Append(" ");
						sb.Append(tokenImage[expectedTokenSequences[i][j]]);
					}
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// 错误描述。
		/// </summary>
		public string GetErrorInfo()
		{
			return Message;
		}

		/// <summary>
		/// 出错记号的行号；不是解析器给出的异常为 0。
		/// </summary>
		public int getLine()
		{
			return m_line;
		}

		/// <summary>
		/// 出错记号的列号；不是解析器给出的异常为 0。
		/// </summary>
		public int getColumn()
		{
			return m_column;
		}
	}
}
