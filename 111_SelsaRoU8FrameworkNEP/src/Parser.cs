/*
 * Parses NEP expression text into a tree of node objects by recursive descent, with one method per
 * grammar level and each level calling the next tighter one first. Each operator method opens a
 * scope on m_parserStateTree, parses its operands, and then closes the scope. The close takes a
 * child count or the flag true, so the node adopts nodes that sit on top of that shared stack.
 * Tokens come lazily from a ParserTokenManager and are linked through Token.NextToken from
 * m_currentToken. GetSafeNextTokenKind peeks at the next token, and ConsumeToken advances or
 * throws. Unknown names, wrong argument counts and unparsable literals do not stop parsing; they
 * are added to m_errorList, which ParseStream recreates on each call.
 */
using System;
using System.IO;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Common;
using SelsaRo.U8.Framework.NEP.Operators;
using SelsaRo.U8.Framework.NEP.Functions;

namespace SelsaRo.U8.Framework.NEP {

    /*
     * NEP 语法说明:
     *
     * Expression --> LogicalExpression
     *
     * LogicalExpression --> NotExpression ('&&' NotExpression | '||' NotExpression)*
     *
     * NotExpression --> ['!'] RelationalExpression
     *
     * RelationalExpression --> LEGEExpression ('<' LEGEExpression | '>' LEGEExpression)*
     *
     * LEGEExpression --> EQNEExpression ('<=' EQNEExpression | '>=' EQNEExpression)*
     *
     * EQNEExpression --> AddSubExpression ('!=' AddSubExpression | '=' AddSubExpression)*
     *
     * AddSubExpression --> MulExpression ('+' MulExpression | '-' MulExpression)*
     *
     * MulExpression --> DivExpression ('*' DivExpression)*
     *
     * DivExpression --> ModExpression (['/' | '\'] ModExpression)*
     *
     * ModExpression --> UnaryExpression ('%' UnaryExpression)*
     *
     * UnaryExpression --> '+' UnaryExpression | '-' UnaryExpression | PowerExpression
     *
     * PowerExpression --> DotExpression ['^' UnaryExpression]
     *
     * DotExpression --> ClimbExpression ('.' ClimbExpression)*
     *
     * ClimbExpression --> IdExpression | FunctionCallExpreesion | PEExpression
     *
     * FunctionCallExpreesion --> IdExpression '(' [Expression (',' Expression)*] ')'
     *
     * PEExpression --> '(' Expression ')'
     *
     * IdExpression --> Identifier | AnyConstant
     *
     * AnyConstant --> StringConstant | FloatConstant | IntegerConstant | ListExpression
     *
	 * StringConstant --> SQUOTE( CHAR )* SQUOTE
	 *
	 * FloatConstant --> DIGIT+ '.' DIGIT*
	 *
	 * IntegerConstant --> DIGIT+
	 *
	 * ListExpression --> '[' FloatConstant (',' FloatConstant)* ']'
     */
	internal class Parser {
		/// <summary>
		/// Token kinds as produced by the token manager. The same numbers serve as bit positions in
		/// the jj_la1_0 masks and as indexes into la1tokens in generateParseException.
		/// </summary>
		private const int EOF = 0;
		private const int INTEGER = 2;
		private const int FLOAT = 4;
		private const int STRING = 6;
		private const int IDENTIFIER = 7;
		private const int AND = 10;
		private const int OR = 11;
		private const int NOT = 12;
		private const int LT = 13;
		private const int GT = 14;
		private const int LE = 15;
		private const int GE = 16;
		private const int NOT_EQUAL = 17;
		private const int EQUAL = 18;
		private const int PLUS = 19;
		private const int MINUS = 20;
		private const int MULTIPLY = 21;
		private const int SLASH = 22;
		private const int MOD = 23;
		private const int POW = 24;
		private const int OPEN_PARAN = 25;
		private const int CLOSE_PARAN = 26;
		private const int COMMA = 27;
		private const int LBRACKET = 28;
		private const int RBRACKET = 29;
		private const int BACKSLASH = 30;
		private const int DOT = 31;

		/// <summary>
		/// Ids passed to the node constructors, one per node class the parser builds.
		/// </summary>
		private const int JJTSTART = 0;
		private const int JJTFUNCTION = 2;
		private const int JJTVARIABLE = 3;
		private const int JJTCONSTANT = 4;

		/// <summary>
		/// Node stack shared by every grammar method. Opened, closed, cleared and popped scopes
		/// must stay balanced, or later closes adopt the wrong children.
		/// </summary>
		protected ParserState m_parserStateTree = new ParserState();
		private SymbolTable m_symboltable;
		private FunctionTable m_functiontable;
		/// <summary>
		/// Collects non-fatal messages during one ParseStream call. Syntax errors are thrown
		/// instead of being listed here.
		/// </summary>
		private ArrayList m_errorList;

		public INode ParseStream(TextReader     stream,
				                  SymbolTable symTab_in,
								  FunctionTable funTab_in,
								  bool traverse)
		{
			// Reset happens first, so state left by an earlier parse (token chain, node stack,
			// lookahead records) cannot leak into this one.
			this.ReInit(stream);
			// ClimbExpression reads both tables. It also writes to the symbol table (the "$name$"
			// entries), so the caller's table can change during the parse.
			m_symboltable = symTab_in;
			m_functiontable = funTab_in;
			m_errorList = new ArrayList();

			// A syntax error or empty input surfaces here as an exception. In that case the
			// traversal and the error list are not reached in this call.
			PELNELINStart root = this.Start();
			if(traverse) {
				// With traverse set, a ParserDumpVisitor walks the finished tree before the root's
				// child is returned.
				IParserVisitor visitor = new ParserDumpVisitor();
				root.Accept(visitor,null);
			}
			// The PELNELINStart root always wraps exactly one expression node, and that node is
			// returned.
			return root.GetChild(0);
		}

		private void AddToErrorList(String errorStr)
		{
			m_errorList.Add(errorStr);
		}

		/// <summary>
		/// Returns the live list from the most recent ParseStream, so it should be read after
		/// parsing. It is null if ParseStream has never run.
		/// </summary>
		public ArrayList GetErrorList()
		{
			return m_errorList;
		}

// Start --> Expression
		public PELNELINStart Start()  {
			// The whole input must be one expression followed by EOF. For "1 2", Expression stops
			// after 1, and ConsumeToken(EOF) then sees an INTEGER and throws. An input with
			// nothing before EOF throws the empty-input exception instead.
			PELNELINStart __nodeTmp = new PELNELINStart(JJTSTART);
			bool __nodewOpen = true;
			m_parserStateTree.OpenNodeScope(__nodeTmp);
			try {
			switch (GetSafeNextTokenKind())
			{
				case INTEGER:
				case FLOAT:
				case STRING:
				case IDENTIFIER:
				case NOT:
				case PLUS:
				case MINUS:
				case OPEN_PARAN:
				case LBRACKET:
				{
					Expression();
						// Requiring EOF here is what rejects trailing tokens; without it,
						// everything after the first complete expression would be silently
						// ignored.
						ConsumeToken(EOF);
						// The flag true is passed instead of a child count; the root is expected
						// to hold the single expression node pushed by Expression.
						m_parserStateTree.CloseNodeScope(__nodeTmp, true);
						__nodewOpen = false;
						return __nodeTmp;
				}
				case EOF:
				{
					ConsumeToken(EOF);
						m_parserStateTree.CloseNodeScope(__nodeTmp, true);
						__nodewOpen = false;
						throw new ParseException(m_currentToken, "表达式输入为空.");
				}
				default:
				{
					// Stamps choice point 0 with the current token position.
					// generateParseException later lists the mask bits of every choice point whose
					// stamp equals the consumed count as expected tokens.
					jj_la1[0] = m_consumedtokencount;
					// No token kind above is -1, so this call fails the kind check and throws from
					// generateParseException. The message then comes from the jj_la1 stamps alone.
					ConsumeToken(-1);
					throw new ParseException("未定义记号异常.");
				}
			}
			}
			catch (Exception __joannisex)
			{
				// If the failure came before the scope closed, ClearNodeScope drops the half-built
				// node. If it came after the close, the node is already on the stack and PopNode
				// removes it. Every grammar method repeats this pattern.
				if (__nodewOpen) {
					m_parserStateTree.ClearNodeScope(__nodeTmp);
					__nodewOpen = false;
				} else {
					m_parserStateTree.PopNode();
				}
				// Rethrows the caught exception unchanged in type, so the node-stack cleanup above
				// happens on the way out at every level.
				HandleException(__joannisex);
			}
			finally
			{
				if (__nodewOpen) {
					m_parserStateTree.CloseNodeScope(__nodeTmp, true);
				}
			}
			throw new Error("函数中缺少返回语句.");
		}

		//  LogicalExpression
		public void Expression() {
			// Entry for a full expression. It is also used inside parentheses and for each
			// function argument, which is why those contexts accept the whole operator set.
			LogicalExpression();
		}

		//  NotExpression ('&&' NotExpression | '||' NotExpression)*
		private void LogicalExpression()  {
			// Left-associative loop. For "a && b || c", a is pushed, the && node closes with 2
			// children (a, b), and the || node then adopts that && node and c. && and || share one
			// precedence and group left to right.
			NotExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case AND:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(AND);
						NotExpression();
						// The count 2 reaches past the scope: the left operand was pushed before
						// this node's scope opened, and it is adopted together with the right
						// operand.
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						// The function is attached only after the close succeeds. Argument 0 is
						// used for && and 1 for ||.
						__nodeTmp.SetFunction("&&", new LogicalOperator(0));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case OR:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(OR);
						NotExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("||", new LogicalOperator(1));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						// Records that this loop stopped here; the stamp is used only if a later
						// ConsumeToken at this same position fails.
						jj_la1[1] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  ['!'] RelationalExpression
		private void NotExpression()  {
			// At most one '!' is allowed. For "!!a", the second '!' reaches UnaryExpression, whose
			// default branch throws. '!' binds looser than every comparison, so "!a < b" negates
			// (a < b).
			switch (GetSafeNextTokenKind()) {
				case INTEGER:
				case FLOAT:
				case STRING:
				case IDENTIFIER:
				case PLUS:
				case MINUS:
				case OPEN_PARAN:
				case LBRACKET:
				{
					RelationalExpression();
						break;
				}
				case NOT:
				{
					PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
					bool __nodewOpen = true;
					m_parserStateTree.OpenNodeScope(__nodeTmp);
					try {
					ConsumeToken(NOT);
						RelationalExpression();
						// The NOT node adopts exactly one child, the relational result.
						m_parserStateTree.CloseNodeScope(__nodeTmp,1);
						__nodewOpen = false;
						__nodeTmp.SetFunction("!", new NotOperator());
					}
					catch (Exception __joannisex)
					{
						if (__nodewOpen) {
							m_parserStateTree.ClearNodeScope(__nodeTmp);
							__nodewOpen = false;
						} else {
							m_parserStateTree.PopNode();
						}
						HandleException(__joannisex);
					}
					finally {
					if (__nodewOpen) {
						m_parserStateTree.CloseNodeScope(__nodeTmp, 1);
					}
					}
						break;
				}
				default:
				{
					jj_la1[3] = m_consumedtokencount;
					ConsumeToken(-1);
					throw new ParseException("未定义记号异常.");
				}
			}
		}

		//  LEGEExpression ('<' LEGEExpression | '>' LEGEExpression)*
		private void RelationalExpression()  {
			// '<' and '>' bind looser than '<=' and '>=', which bind looser than '=' and '!='. For
			// example, "a < b = c" parses as a < (b = c).
			LEGEExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case LT:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(LT);
						LEGEExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("<", new CompareOperator(CompareTypeEnum.LessThan));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case GT:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(GT);
						LEGEExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction(">", new CompareOperator(CompareTypeEnum.GreaterThan));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[4] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  EQNEExpression ('<=' EQNEExpression | '>=' EQNEExpression)*
		private void LEGEExpression()  {
			// Same loop shape as RelationalExpression, one level tighter.
			EQNEExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case LE:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(LE);
						EQNEExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("<=", new CompareOperator(CompareTypeEnum.LessThanOrEqual));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case GE:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(GE);
						EQNEExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction(">=", new CompareOperator(CompareTypeEnum.GreaterThanOrEqual));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[6] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  AddSubExpression ('!=' AddSubExpression | '=' AddSubExpression)*
		private void EQNEExpression()  {
			// '=' here builds an Equal comparison node; the grammar has no assignment operator.
			AddSubExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case NOT_EQUAL:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(NOT_EQUAL);
						AddSubExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("!=", new CompareOperator(CompareTypeEnum.NotEqual));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case EQUAL:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(EQUAL);
						AddSubExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("=", new CompareOperator(CompareTypeEnum.Equal));
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[8] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  MulExpression ('+' MulExpression | '-' MulExpression)*
		private void AddSubExpression()  {
			// Left-associative: "1 - 2 - 3" builds a node for (1 - 2) and then a node for that
			// result minus 3.
			MulExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case PLUS:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(PLUS);
						MulExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("+", new AddOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case MINUS:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(MINUS);
						MulExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("-", new MinusOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[10] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  DivExpression ('*' DivExpression)*
		private void MulExpression()  {
			// '*' is looser than '/', which is looser than '%'. So "a * b / c" becomes a * (b /
			// c), and "a / b % c" becomes a / (b % c).
			DivExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case MULTIPLY:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(MULTIPLY);
						DivExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("*", new MultiplyOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[12] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  ModExpression (['/' | '\'] ModExpression)*
		private void DivExpression()  {
			// Both '/' and '\' are accepted at this level and are handled by the same loop.
			ModExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case SLASH:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(SLASH);
						ModExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("/", new DivOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					case BACKSLASH:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(BACKSLASH);
						ModExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						// A backslash builds a node named "\\" that carries a DivOperator, the
						// same operator class as "/".
						__nodeTmp.SetFunction("\\", new DivOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[13] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  UnaryExpression ('%' UnaryExpression)*
		private void ModExpression()  {
			// The tightest binary loop. Its operands are unary expressions, so "a % -b" is
			// accepted.
			UnaryExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case MOD:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(MOD);
						UnaryExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("%", new ModOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[14] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  '+' UnaryExpression | '-' UnaryExpression | PowerExpression
		private void UnaryExpression()  {
			// A leading '+' is consumed without creating a node. A leading '-' wraps its operand
			// in a one-child MinusModifier node. For "-2^2", the operand is the whole power,
			// giving -(2^2).
			switch (GetSafeNextTokenKind()) {
				case INTEGER:
				case FLOAT:
				case STRING:
				case IDENTIFIER:
				case OPEN_PARAN:
				case LBRACKET:
				{
					PowerExpression();
						break;
				}
				case PLUS:
				{
					ConsumeToken(PLUS);
						UnaryExpression();
						break;
				}
				case MINUS:
				{
					PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
					bool __nodewOpen = true;
					m_parserStateTree.OpenNodeScope(__nodeTmp);
					try {
					ConsumeToken(MINUS);
						UnaryExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,1);
						__nodewOpen = false;
						__nodeTmp.SetFunction("-", new MinusModifier());
					}
					catch (Exception __joannisex)
					{
						if (__nodewOpen) {
							m_parserStateTree.ClearNodeScope(__nodeTmp);
							__nodewOpen = false;
						} else {
							m_parserStateTree.PopNode();
						}
						HandleException(__joannisex);
					}
					finally {
					if (__nodewOpen) {
						m_parserStateTree.CloseNodeScope(__nodeTmp, 1);
					}
					}
						break;
				}
				default:
				{
					jj_la1[15] = m_consumedtokencount;
					ConsumeToken(-1);
					// Reached for tokens such as '!', ')' or EOF where an operand is required; the
					// exception is thrown without a message.
					throw new ParseException();
				}
			}
		}

		//  DotExpression ['^' UnaryExpression]
		private void PowerExpression()  {
			// Only one '^' is handled per call. The exponent is a UnaryExpression, which recurses
			// into PowerExpression, so "2^3^2" is 2^(3^2) and "2^-1" is accepted.
			DotExpression();
			switch (GetSafeNextTokenKind()) {
				case POW:
				{
					PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
					bool __nodewOpen = true;
					m_parserStateTree.OpenNodeScope(__nodeTmp);
					try {
					ConsumeToken(POW);
						UnaryExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction("^", new PowOperator());
					}
					catch (Exception __joannisex)
					{
						if (__nodewOpen) {
							m_parserStateTree.ClearNodeScope(__nodeTmp);
							__nodewOpen = false;
						} else {
							m_parserStateTree.PopNode();
						}
						HandleException(__joannisex);
					}
					finally {
					if (__nodewOpen) {
						m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
					}
					}
						break;
				}
				default:
				{
					jj_la1[16] = m_consumedtokencount;
					break;
				}
			}
		}

		//  ClimbExpression ('.' ClimbExpression)*
		private void DotExpression()  {
			// Left-associative member chain: "a.b.c" builds a node for (a.b) and then a node for
			// that result with c.
			ClimbExpression();
			while (true) {
				switch (GetSafeNextTokenKind()) {
					case DOT:
					{
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						ConsumeToken(DOT);
						ClimbExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,2);
						__nodewOpen = false;
						__nodeTmp.SetFunction(".", new DotOperator());
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, 2);
						}
						}
						break;
					}
					default:
					{
						jj_la1[14] = m_consumedtokencount;
						return;
					}
				}
			}
		}

		//  IdExpression | FunctionCallExpreesion | PEExpression
		private void ClimbExpression()  {
			// A parenthesised group creates no node of its own; the inner expression's node is
			// left on the stack directly.
			switch (GetSafeNextTokenKind()) {
				case INTEGER:
				case FLOAT:
				case STRING:
				case LBRACKET:
				{
					AnyConstant();
						break;
				}
				case OPEN_PARAN:
				{
					ConsumeToken(OPEN_PARAN);
						Expression();
						ConsumeToken(CLOSE_PARAN);
						break;
				}
				case IDENTIFIER:
				{
					// Two-token lookahead without consuming: IDENTIFIER followed by '(' selects a
					// function call; anything else selects a variable.
					if (jj_2_1(2)) {
						PELNELINFunction __nodeTmp = new PELNELINFunction(JJTFUNCTION);
						bool __nodewOpen = true;
						m_parserStateTree.OpenNodeScope(__nodeTmp);
						try {
						string funcName = IdentifierExpression();
							int paramcount=0;
							// For an unknown name, an error is recorded and the node gets no
							// function, and paramcount stays 0. So "foo(1)" also yields a "needs 0
							// parameters" error from ParamsExpression.
							if(m_functiontable.ContainsKey(funcName)) {
								AbstractPostfixMathCommand absfun =
									(AbstractPostfixMathCommand)m_functiontable[funcName];
								paramcount = absfun.GetParameterCount();
								__nodeTmp.SetFunction(funcName, (IPostfixMathCommand)absfun);
							}
							else {
								AddToErrorList("不可识别的函数标识 \"" + funcName + "\".");
							}
						ConsumeToken(OPEN_PARAN);
						ParamsExpression(funcName, paramcount);
						ConsumeToken(CLOSE_PARAN);
						// With true, the argument nodes pushed by ParamsExpression become this
						// node's children.
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						}
						catch (Exception __joannisex)
						{
							if (__nodewOpen) {
								m_parserStateTree.ClearNodeScope(__nodeTmp);
								__nodewOpen = false;
							} else {
								m_parserStateTree.PopNode();
							}
							HandleException(__joannisex);
						}
						finally {
						if (__nodewOpen) {
							m_parserStateTree.CloseNodeScope(__nodeTmp, true);
						}
						}
					}
					else {
					PELNELINVariable __nodeTmp = new PELNELINVariable(JJTVARIABLE);
					bool __nodewOpen = true;
					m_parserStateTree.OpenNodeScope(__nodeTmp);
					try {
					string s = IdentifierExpression();
						// The variable node is closed before the lookup, so an unknown name still
						// leaves a node in the tree and parsing continues.
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						// A name already in the symbol table binds the node to that table entry.
						if(m_symboltable.ContainsKey(s)) {
							__nodeTmp.SetName(s);
							__nodeTmp.SetSymbolTable(m_symboltable);
						}
						else if((jj_2_rtns[0].first.Kind == DOT) && ((jj_2_rtns[0].first.NextToken.Image == s))) {
							m_symboltable["$" + s + "$"] = s;
							__nodeTmp.SetName("$" + s + "$");
							__nodeTmp.SetSymbolTable(m_symboltable);
						}
						else {
							AddToErrorList("不可识别的符号 \"" + s + "\".");
						}
					}
					catch (Exception __joannisex)
					{
						if (__nodewOpen) {
							m_parserStateTree.ClearNodeScope(__nodeTmp);
							__nodewOpen = false;
						} else {
							m_parserStateTree.PopNode();
						}
						HandleException(__joannisex);
					}
					finally {
					if (__nodewOpen) {
						m_parserStateTree.CloseNodeScope(__nodeTmp, true);
					}
					}
					}
						break;
				}
				default:
				{
					jj_la1[18] = m_consumedtokencount;
					ConsumeToken(-1);
					throw new ParseException("未定义的记号异常.");
				}
			}
		}

		//  Identifier
		private string IdentifierExpression()  {
			// Fails via ConsumeToken if the next token is not an IDENTIFIER; otherwise returns the
			// token text.
			Token t = ConsumeToken(IDENTIFIER);
			return t.Image;
		}

		//  [Expression (',' Expression)*]
		private void ParamsExpression(String functionName, int requireparamcount)  {
			// Counts top-level comma-separated arguments; an empty list gives 0. Each argument is
			// a full Expression that pushes one node, so the count matches the children added. A
			// required count of -1 accepts any number of arguments. With a required count of 2,
			// "max(1,2,3)" records an error.
			int paramcount=0;
			switch (GetSafeNextTokenKind()) {
				case INTEGER:
				case FLOAT:
				case STRING:
				case IDENTIFIER:
				case NOT:
				case PLUS:
				case MINUS:
				case OPEN_PARAN:
				case LBRACKET:
				{
					Expression();
					paramcount++;
					while (GetSafeNextTokenKind() == COMMA) {
						ConsumeToken(COMMA);
						Expression();
						paramcount++;
					}
					jj_la1[19] = m_consumedtokencount;
					break;
				}
				default:
				{
					jj_la1[20] = m_consumedtokencount;
					break;
				}
			}
			// A count mismatch is only listed, not thrown; the node still gets all parsed
			// arguments as children.
			if(requireparamcount != paramcount && requireparamcount != -1) {
				AddToErrorList("函数 \""+functionName+"\" 需要 "+requireparamcount+" 个参数.");
			}
		}

		// StringConstant | FloatConstant | IntegerConstant | ListExpression
		private void AnyConstant()  {
			// The constant's value type follows the token kind: string for STRING, long for
			// INTEGER, double for FLOAT, and an ArrayList of doubles for a '[' list.
			PELNELINConstant __nodeTmp = new PELNELINConstant(JJTCONSTANT);
			bool __nodewOpen = true;
			m_parserStateTree.OpenNodeScope(__nodeTmp);
			try {
			switch (GetSafeNextTokenKind()) {
				case STRING:
				{
					string s = StringExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						__nodeTmp.SetValue(s);
						break;
				}
				case INTEGER:
				{
					long l = IntegerExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						__nodeTmp.SetValue(l);
						break;
				}
				case FLOAT:
				{
					double d = FloatExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						__nodeTmp.SetValue(d);
						break;
				}
				case LBRACKET:
				{
					ArrayList d = ArrayExpression();
						m_parserStateTree.CloseNodeScope(__nodeTmp,true);
						__nodewOpen = false;
						__nodeTmp.SetValue(d);
						break;
				}
				default:
				{
					jj_la1[21] = m_consumedtokencount;
					ConsumeToken(-1);
					throw new ParseException();
				}
			}
			}
			catch (Exception __joannisex)
			{
				if (__nodewOpen) {
					m_parserStateTree.ClearNodeScope(__nodeTmp);
					__nodewOpen = false;
				} else {
					m_parserStateTree.PopNode();
				}
				HandleException(__joannisex);
			}
			finally {
			if (__nodewOpen) {
				m_parserStateTree.CloseNodeScope(__nodeTmp, true);
			}
			}
		}

		// SQUOTE( CHAR )* SQUOTE
		private string StringExpression()  {
			// Removes the first and last characters of the token text: "'ab'" (length 4) gives
			// Substring(1, 2) = "ab". An image shorter than 2 characters makes Substring throw,
			// which yields "" and an error entry.
			Token t = ConsumeToken(STRING);
			string s;
			try {
				s = t.Image.Substring(1,t.Image.Length-1-1);
			}
			catch (Exception )
			{
				s="";
				AddToErrorList("不能解析 '" + t.Image + "' 为字符型.");
			}
			return s;
		}

		//  DIGIT+ '.' DIGIT*
		private double FloatExpression()  {
			// Consumes exactly a FLOAT token; any other kind makes ConsumeToken throw a
			// ParseException rather than adding to the error list.
			Token t = ConsumeToken(FLOAT);
			double d;
			try {
				// Double.Parse uses the invariant culture's decimal separator. Any parse failure,
				// including overflow, yields 0 and an error entry, and parsing continues.
				d = Double.Parse(t.Image, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (Exception )
			{
				d=0;
				AddToErrorList("不能解析 '" + t.Image + "' 为浮点数.");
			}
			return d;
		}

		//  DIGIT+
		private long IntegerExpression()  {
			Token t = ConsumeToken(INTEGER);
			long l;
			try {
				// long.Parse uses the current culture. A value beyond long.MaxValue, such as
				// 9223372036854775808, fails with an overflow and yields 0 plus an error entry.
				l = long.Parse(t.Image);
			}
			catch (Exception )
			{
				l=0;
				AddToErrorList("不能解析 '" + t.Image + "' 为整型数.");
			}
			return l;
		}

		//  '[' FloatConstant (',' FloatConstant)* ']'
		private ArrayList ArrayExpression()  {
			// Every element must be a FLOAT token. An INTEGER token, such as the 1 in "[1, 2.0]",
			// makes FloatExpression's ConsumeToken throw, and at least one element is required.
			ArrayList arr = new ArrayList();
			ConsumeToken(LBRACKET);
			double d = FloatExpression();
			arr.Add(d);
			while (GetSafeNextTokenKind() == COMMA) {
				ConsumeToken(COMMA);
				d = FloatExpression();
				arr.Add(d);
			}
			jj_la1[22] = m_consumedtokencount;
			ConsumeToken(RBRACKET);
			return arr;
		}

		/// <summary>
		/// Created lazily so that the no-argument constructor followed by ReInit(TextReader) works.
		/// </summary>
		private ASCII_CharStream GetInputAsciiCharStream() {
			if (m_inputasciicharstream == null) {
				m_inputasciicharstream = new ASCII_CharStream();
			}
			return m_inputasciicharstream;
		}

		private ASCII_CharStream m_inputasciicharstream;

		/// <summary>
		/// Lazily creates a manager with no input; ReInit(TextReader) then attaches the character
		/// stream to it.
		/// </summary>
		public ParserTokenManager GetTokenManager() {
			if (m_tokenManager == null) {
				m_tokenManager = new ParserTokenManager();
			}
			return m_tokenManager;
		}

		private ParserTokenManager m_tokenManager;

		/// <summary>
		/// The last consumed token. Its NextToken chain holds tokens already read ahead. initial()
		/// sets it to a fresh empty Token, which acts as the chain head.
		/// </summary>
		private Token m_currentToken;

		/// <summary>
		/// Scanning cursor used only by lookahead (jj_3_1), so speculative scans never move
		/// m_currentToken.
		/// </summary>
		private Token m_currentscanningtoken;

		/// <summary>
		/// The furthest token reached by the current lookahead. ScanToken compares against it to
		/// decide whether a new token must be fetched.
		/// </summary>
		private Token m_lastscanningtoken;

		/// <summary>
		/// True only inside RescanToken, so that ScanToken reports scanned tokens to
		/// jj_add_error_token while building an error message.
		/// </summary>
		private bool m_isrescanning;

		/// <summary>
		/// Cached kind of the next token; -1 means not yet read. Every advance resets it.
		/// </summary>
		private int m_NextTokenKind = -1;

		/// <summary>
		/// Number of tokens consumed since initial(). It serves as the position stamp for jj_la1
		/// and for the lookahead records.
		/// </summary>
		private int m_consumedtokencount=0;

		/// <summary>
		/// Counts successful consumes; ConsumeToken uses it to prune stale lookahead records.
		/// </summary>
		private int jj_gc = 0;

		/// <summary>
		/// Remaining lookahead budget. ScanToken decrements it each time it moves past the furthest
		/// scanned token.
		/// </summary>
		private int jj_la;

		/// <summary>
		/// One position stamp per choice point, all -1 after initial().
		/// </summary>
		private int[] jj_la1 = new int[24];
		/// <summary>
		/// For each choice point, a bitmask of the token kinds accepted there; bit j stands for
		/// token kind j.
		/// </summary>
		private static readonly int[] jj_la1_0 = { 0x121810d5,0xc00,0xc00,0x121810d4,0x6000,0x6000,0x18000,0x18000,0x60000,0x60000,0x180000,0x180000,0x200000,0x400000,0x800000,0x121800d4,0x1000000,0x80,0x120000d4,0x8000000,0x121810d4,0x10000054,0x8000000,0x14,};
		/// <summary>
		/// Head of a chain of records of two-token lookahead calls. Each record holds a generation,
		/// a start token and a length, kept for RescanToken.
		/// </summary>
		private Calls[] jj_2_rtns = new Calls[1];

		private int[] jj_expentry;
		private int jj_endpos;
		private System.Collections.ArrayList jj_expentries = new System.Collections.ArrayList();
		/// <summary>
		/// The kind ConsumeToken wanted when it last failed; -1 once generateParseException has
		/// used it or when none was set.
		/// </summary>
		private int m_tokenKind = -1 ;
		/// <summary>
		/// Buffer for the token sequence being built during rescanning; jj_add_error_token ignores
		/// positions of 100 or more.
		/// </summary>
		private int[] jj_lasttokens = new int[100];

		private int GetSafeNextTokenKind()
		{
			// Peeks without consuming. A fetched token is linked into the chain, so the later
			// ConsumeToken reuses it rather than reading the stream again.
			if (m_NextTokenKind != -1) {
				return m_NextTokenKind;
			}
			Token next = m_currentToken.NextToken;
			if (next == null) {
				m_currentToken.NextToken = GetTokenManager().GetNextToken();
				m_NextTokenKind = m_currentToken.NextToken.Kind;
				return m_NextTokenKind;
			}

			m_NextTokenKind = next.Kind;
			return m_NextTokenKind;
		}

		private Token ConsumeToken( int kind)
		{
			Token old;
			old = m_currentToken;
			// Reuses a token already fetched by a peek or lookahead before asking the token
			// manager for a new one.
			if (old.NextToken != null) {
				m_currentToken = old.NextToken;
			} else {
				m_currentToken.NextToken = GetTokenManager().GetNextToken();
				m_currentToken = m_currentToken.NextToken;
			}
			m_NextTokenKind = -1;

			if (m_currentToken.Kind == kind) {
				m_consumedtokencount++;
				// Every 101st successful consume, records whose generation is behind the consumed
				// count lose their start token. This keeps old tokens from being held only by the
				// lookahead chain.
				if (++jj_gc > 100) {
					jj_gc = 0;
					for (int i = 0; i < jj_2_rtns.Length; i++) {
	                  Calls c = jj_2_rtns[i];
					  while (c != null) {
					    if (c.gen < m_consumedtokencount) c.first = null;
					    c = c.NextToken;
					  }
					}
				}
				return m_currentToken;
			}
			// On a mismatch, the position is restored, so the offending token is still next when
			// the exception is built.
			m_currentToken = old;
			m_tokenKind = kind;
			throw generateParseException();
		}

		/// <summary>
		/// Returns true when the scanned token is NOT the wanted kind, so callers stop at the first
		/// mismatch. At the frontier, it fetches or links the next token and spends one unit of
		/// jj_la.
		/// </summary>
		private bool ScanToken(int Kind)
		{
			if (m_currentscanningtoken == m_lastscanningtoken) {
				jj_la--;
				if (m_currentscanningtoken.NextToken == null) {
					m_currentscanningtoken.NextToken = GetTokenManager().GetNextToken();
					m_currentscanningtoken = m_currentscanningtoken.NextToken;
					m_lastscanningtoken = m_currentscanningtoken;
				} else {
					m_currentscanningtoken = m_currentscanningtoken.NextToken;
					m_lastscanningtoken = m_currentscanningtoken;
				}
			} else {
				m_currentscanningtoken = m_currentscanningtoken.NextToken;
			}
			if (m_isrescanning) {
				// During rescanning, counts how far the scanned token is from m_currentToken and
				// records the kind at that position for the error message.
				int i = 0; Token tok = m_currentToken;
				while (tok != null && tok != m_currentscanningtoken) {
					tok = tok.NextToken; i++;
				}
				if (tok != null) jj_add_error_token(Kind, i);
			}
			return (m_currentscanningtoken.Kind != Kind);
		}

		public Parser() {
		}

		/** Constructor with TextReader. */
		public Parser(TextReader stream) {
			m_inputasciicharstream = new ASCII_CharStream(stream, 1, 1);
			m_tokenManager = new ParserTokenManager(m_inputasciicharstream);
			this.initial();
		}

		public Parser(StreamReader stream) : this((TextReader) stream)
		{
		}
        /** Constructor. */
        public Parser(ParserTokenManager tm) {
            // The caller's token manager is used as given. No character stream is created until
            // ReInit(TextReader) asks for one.
            m_tokenManager = tm;
            this.initial();
        }
		public void ReInit(TextReader stream) {
			// Reuses the existing stream and manager objects, then clears the node stack and token
			// state so a new parse starts from scratch.
			GetInputAsciiCharStream().ReInit(stream, 1, 1);
			GetTokenManager().ReInit(GetInputAsciiCharStream());
			m_parserStateTree.Reset();
			this.initial();
		}

		public void ReInit(StreamReader stream)
		{
			ReInit((TextReader)stream);
		}

		/** Reinitialise. */
        public void ReInit(ParserTokenManager tm) {
            // Replaces the token manager; it does not touch m_inputasciicharstream.
            m_tokenManager = tm;
            m_parserStateTree.Reset();
            this.initial();
        }
		private void initial()
		{
			// A new empty head token discards the previous chain, so no token from an earlier
			// input can be consumed.
			m_currentToken = new Token();
			m_NextTokenKind = -1;

			m_consumedtokencount = 0;
			// -1 never equals a consumed count, so no choice point contributes expected tokens
			// until it stamps itself.
			for (int i = 0; i < 24; i++) {
				jj_la1[i] = -1;
			}
			for (int i = 0; i < jj_2_rtns.Length; i++) {
				jj_2_rtns[i] = new Calls();
			}
		}

		/** Generate ParseException. */
		public ParseException generateParseException() {
		  // Builds the list of expected token sequences. Single kinds come from m_tokenKind and
		  // from the masks of every choice point stamped at the current position. For example, a
		  // failed ConsumeToken(CLOSE_PARAN) contributes the entry {26}. Multi-token sequences
		  // from the lookahead records are then added by RescanToken.
		  jj_expentries.Clear();
		  bool[] la1tokens = new bool[30];
		  for (int i = 0; i < 30; i++) {
			la1tokens[i] = false;
		  }
		  // When the caller was ConsumeToken(-1), m_tokenKind is -1, so only the jj_la1 stamps
		  // supply expected kinds.
		  if (m_tokenKind >= 0) {
			la1tokens[m_tokenKind] = true;
			m_tokenKind = -1;
		  }
		  for (int i = 0; i < 24; i++) {
			if (jj_la1[i] == m_consumedtokencount) {
			  for (int j = 0; j < 32; j++) {
				if ((jj_la1_0[i] & (1<<j)) != 0) {
				  la1tokens[j] = true;
				}
			  }
			}
		  }
		  for (int i = 0; i < 30; i++) {
			if (la1tokens[i]) {
			  jj_expentry = new int[1];
			  jj_expentry[0] = i;
			  jj_expentries.Add(jj_expentry);
			}
		  }
		  jj_endpos = 0;
		  RescanToken();
		  // Position 0 flushes any sequence still being built in jj_lasttokens into jj_expentries.
		  jj_add_error_token(0, 0);
		  int[][] exptokseq = new int[jj_expentries.Count][];
		  for (int i = 0; i < jj_expentries.Count; i++) {
			exptokseq[i] = (int[])jj_expentries[i];
		  }
          // The exception carries the last good token together with the expected sequences and the
          // token image table for its message.
          return new ParseException(m_currentToken, exptokseq, ParserConstants.TokenImage);
	   }

	  /// <summary>
	  /// Runs jj_3_1 with a budget of xla tokens; the result is true when the scan did not fail.
	  /// For "f(", both scans match, so a call is chosen; for "x + 1", the PLUS mismatches '(', so
	  /// x is treated as a variable.
	  /// </summary>
	  private bool jj_2_1( int xla) {
		jj_la = xla; m_currentscanningtoken = m_currentToken; m_lastscanningtoken = m_currentscanningtoken;
		bool result = !jj_3_1();
		Calls p = jj_2_rtns[0];
		// Finds a chain record whose generation is not ahead of the consumed count, appending a
		// new record if the chain ends first. That record stores the lookahead just made.
		while (p.gen > m_consumedtokencount) {
		  if (p.NextToken == null) { p.NextToken = new Calls(); p = p.NextToken; break; }
		  p = p.NextToken;
		}
		// The generation is the consumed count plus the tokens actually fetched (xla - jj_la).
		// RescanToken replays only records whose generation is still ahead of the consumed count.
		p.gen = m_consumedtokencount + xla - jj_la; p.first = m_currentToken; p.arg = xla;
		return result;
	  }

	  /// <summary>
	  /// Scans IDENTIFIER then OPEN_PARAN and returns true on the first mismatch. The jj_la == 0
	  /// checks end the scan early once the budget is spent at the frontier.
	  /// </summary>
	  private bool jj_3_1() {
		if (ScanToken(IDENTIFIER)) return true;
		if (jj_la == 0 && m_currentscanningtoken == m_lastscanningtoken) return false;
		if (ScanToken(OPEN_PARAN)) return true;
		if (jj_la == 0 && m_currentscanningtoken == m_lastscanningtoken) return false;
		return false;
	  }

		  private void HandleException(Exception e)
		  {
			  // Rethrows RuntimeException and ParseException as their own types; any other
			  // exception is cast to Error before being rethrown.
			  if (e is RuntimeException) {
				  throw((RuntimeException) e);
			  } else if (e is ParseException) {
				  throw((ParseException) e);
			  } else {
				  throw((Error) e);
			  }
		  }

	  private void jj_add_error_token(int Kind, int pos) {
		// When pos is one past the current end, Kind extends the sequence. Otherwise the sequence
		// built so far is added unless an equal one already exists, and a new sequence is started
		// with Kind at pos.
		if (pos >= 100) return;
		if (pos == jj_endpos + 1) {
		  jj_lasttokens[jj_endpos++] = Kind;
		} else if (jj_endpos != 0) {
		  jj_expentry = new int[jj_endpos];
		  for (int i = 0; i < jj_endpos; i++) {
			jj_expentry[i] = jj_lasttokens[i];
		  }
		  bool exists = false;
		  // Entries are compared element by element, so the same expected sequence is listed only
		  // once.
		  for (int i = 0; i < jj_expentries.Count; i++) {
			int[] oldentry = (int[])(jj_expentries[i]);
			if (oldentry.Length == jj_expentry.Length) {
			  exists = true;
			  for (int j = 0; j < jj_expentry.Length; j++) {
				if (oldentry[j] != jj_expentry[j]) {
				  exists = false;
				  break;
				}
			  }
			  if (exists) break;
			}
		  }
		  if (!exists) jj_expentries.Add(jj_expentry);
		  if (pos != 0) jj_lasttokens[(jj_endpos = pos) - 1] = Kind;
		}
	  }

	  private void RescanToken() {
        // Sets m_isrescanning while replaying, so ScanToken records every token the lookahead
        // examines; it is cleared again afterwards.
        m_isrescanning = true;
        // The loop runs once, because jj_2_rtns has a single head for the one lookahead routine.
        for (int i = 0; i < 1; i++) {
          Calls p = jj_2_rtns[i];
          do {
            if (p.gen > m_consumedtokencount) {
              jj_la = p.arg; m_lastscanningtoken = m_currentscanningtoken = p.first;
              switch (i) {
                case 0: jj_3_1(); break;
              }
            }
            p = p.NextToken;
          } while (p != null);
        }
        m_isrescanning = false;
	  }

	  public Token FindToken(int index) {
		// index 0 returns the current token itself, and 1 returns the next one. The count starts
		// from the scanning cursor when m_lookingAhead is true. Missing tokens are fetched and
		// linked into the chain.
		Token t = m_lookingAhead ? m_currentscanningtoken : m_currentToken;
		for (int i = 0; i < index; i++) {
		  if (t.NextToken != null) t = t.NextToken;
		  else t = t.NextToken = GetTokenManager().GetNextToken();
		}
		return t;
	  }

	  /// <summary>
	  /// Advances one token with no kind check and without the pruning done in ConsumeToken; it
	  /// still clears the peek cache and counts the token.
	  /// </summary>
	  public Token GetNextToken() {
		if (m_currentToken.NextToken != null) m_currentToken = m_currentToken.NextToken;
		else m_currentToken = m_currentToken.NextToken = GetTokenManager().GetNextToken();
		m_NextTokenKind = -1;
		m_consumedtokencount++;
		return m_currentToken;
	  }

	  /// <summary>
	  /// Public flag; the only read shown is FindToken's choice of starting token.
	  /// </summary>
	  public bool m_lookingAhead;
	}
}
