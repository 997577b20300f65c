using System;

namespace SelsaRo.U8.Framework.NEP{

/* JavaCCOptions: */

/** Token Manager Error.  
 * 词法解析器错误代码，这个错误类有四种类型，用reason表达，看定义 
 */
internal class TokenMgrError : Error {

  /*
   * Ordinals for various reasons why an Error of this type can be thrown.
   */

  /**
   * Lexical error occured.
   */
  public const int LEXICAL_ERROR = 0;

  /**
   * An attempt wass made to create a second instance of a static token manager.
   */
  public const int STATIC_LEXER_ERROR = 1;

  /**
   * Tried to change to an invalid lexical state.
   */
  public const int INVALID_LEXICAL_STATE = 2;

  /**
   * Detected (and bailed out of) an infinite loop in the token manager.
   */
  public const int LOOP_DETECTED = 3;

  /**
   * Indicates the reason why the exception is thrown. It will have
   * one of the above 4 values.
   */
  int m_ErrorCode;

  /**
   * For every lexical error, we replace the affected character with
   * #01 and call the thrower again. This function allows you to get
   * back the original string.  Useful for debugging.
   * 当出现词法错误的时候，将有问题的字符替换成#01, 并且要求错误机构重新
   * 进来一次，这个函数是为了得到错误字符原本的值，对程序调试有所帮助。
   */
  protected static string ReplaceEscapeChar(string str){
	System.Text.StringBuilder retval = new System.Text.StringBuilder();
	for (int i = 0; i < str.Length; i ++){
		switch(str[i]) {
			// NUL characters are dropped rather than escaped.
			case (char)0 : continue;
			case '\b'    : retval.Append("\\b"); continue;
			case '\t'    : retval.Append("\\t"); continue;
			case '\n'    : retval.Append("\\n"); continue;
			case '\f'    : retval.Append("\\f"); continue;
			case '\r'    : retval.Append("\\r"); continue;
			// Quotes and backslashes are escaped so the text reads unambiguously inside the quoted
			// error message.
			case '\"'    : retval.Append("\\\""); continue;
			case '\''    : retval.Append("\\\'"); continue;
			case '\\'    : retval.Append("\\\\"); continue;
			default : 
				char ch = str[i];
				if (ch < 0x20 || ch > 0x7e){
					System.Text.StringBuilder buf = new System.Text.StringBuilder();
					buf.Append(((int)ch).ToString("x"));
					string s = "0000" + buf.ToString();
					retval.Append(@"\u" + s.Substring(s.Length - 4));
				}
				else {
					retval.Append(ch); 
				}
				continue;
		}
	}
	return retval.ToString();
  }

  /**
   * Returns detailed information on the cause of this exception.
   * A detail string is generated as fellow :
   *
   * 第u行，第v列发生词义错误，字符'<X>'(...)%size%
   *
   * @param EOFSeen
   *		A boolean indicating if EOF caused the exception.
   * @param lexState
   *		The lexical state when this error occurred.
   * @param errorLine
   *		The endBegin line at the time this error occurred.
   * @param errorColumn
   *		The endBegin colum at the time this error occurred.
   * @param errorAfter
   *		Prefix that was seen before this error happened.
   * @param curChar
   *		The offending character which could not be matched.
   */
  private static string LexicalError (bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar){
	string detail;
	// Message reads "line u, column v, lexical error". Without EOF it names the prefix seen and
	// the offending character with its code. With EOF it reports reaching end of input.
	detail = "第 " + errorLine + "行, 第" + errorColumn + "列发生词义错误." 
		+ (!EOFSeen ? "字符 '" + ReplaceEscapeChar(errorAfter) + "'后的 '" + ReplaceEscapeChar(curChar.ToString()) + "' (" + (int)curChar + ") 字符导致错误." : "遇到文件结束符 <EOF> ");
	return detail;
  }

	public override String Message
	{
		get
		{
			return base.Message;
		}
	}
	
  public TokenMgrError(){
  }
  public TokenMgrError(string message, int reason) : base(message){
	m_ErrorCode = reason;
  }
  /// <summary>
  /// lexState is accepted but does not appear in the message text.
  /// </summary>
  public TokenMgrError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar, int reason) : this(LexicalError(EOFSeen, lexState, errorLine, errorColumn, errorAfter, curChar), reason){
  }
}
}
