namespace SelsaRo.U8.Framework.NEP{
/* JavaCCOptions:TOKEN_EXTENDS=,KEEP_LINE_COLUMN=true,SUPPORT_CLASS_VISIBILITY_PUBLIC=true */
/** Describes the input token stream. */

internal class Token {

  /** An integer that describes the kind of this token.  This numbering
   * system is determined by JavaCCParser, and a table of these numbers is
   * stored in the file ...Constants.java. 表现该词法单元类型的整数，
   * 比如在f(x+1)词法单元中，错误发生在第一个“+”, 那么Kind=19;
   */
  public int Kind;

  /**
   * The line number of the first character of this Token.
   * 词法单元的首字符的偏移指针
   */
  public int BeginLine;

  /**
   * The column number of the first character of this Token.
   * 词法单元的首字符的偏移指针
   */
  public int BeginColumn;

  /**
   * The line number of the last character of this Token.
   * 词法单元的尾字符的偏移指针
   */
  public int EndLine;

  /**
   * The column number of the last character of this Token.
   * 词法单元的尾字符的偏移指针
   */
  public int EndColumn;

  /** The string image of the token. 词法单元对应的实际字符串形式*/
  public string Image;

  /**
   * A reference to the next regular (non-special) token from the input
   * stream.  If this is the last token from the input stream, or if the
   * token manager has not read tokens beyond this one, this field is
   * set to null.  This is true only if this token is also a regular
   * token. Otherwise, see below for a description of the contents of
   * this field.
   */
  public Token NextToken;
  
  /**
   * Returns a new Token object, by default. However, if you want, you
   * can create and return subclass objects based on the value of ofKind.
   * Simply add the cases to the switch for all those special cases.
   * For example, if you have a subclass of Token called IDToken that
   * you want to create if ofKind is ID, simlpy add something like :
   *
   *    case MyParserConstants.ID : return new IDToken();
   *
   * to the following switch statement. Then you can cast matchedToken
   * variable to the appropriate type and use it in your lexical actions.
   * 
   * 默认情况下，返回一个词法单元Token对象，不过你可以重新定义Token的
   * 子类，改变此方法返回所需要的节点对象，比如Variable类型的节点，
   * 只需要加入一个这样的源程序语句：
   * case MyParserConstants.VARIABLE: return new PELNELINVariable();
   * 这样返回的节点对象就可以被语法分析器转换为Variable子类型，以供
   * 以后的代码进行强制类型转换。
   * @param ofKind
   *		It should be a valid kind in the ...Constants.java file.
   * @return
   *		A new Token object, based on the value of it's argument
   */
  public static Token NewToken(int ofKind)
  {
    // Every kind yields a plain Token. Add cases here to return Token subclasses for particular
    // kinds.
    switch(ofKind)
    {
      default : return new Token();
    }
  }
}
}
