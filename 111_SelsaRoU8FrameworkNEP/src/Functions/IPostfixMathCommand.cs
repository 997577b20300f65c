using System;

namespace SelsaRo.U8.Framework.NEP.Functions
{
    /// <summary>
    /// This is the base interface for Functions, Operators, and Constants, (anything 
    /// that can exist in a postfix expression except literals and variables)
    /// </summary>
    public interface IPostfixMathCommand
    {
        /// <summary>
        /// Executes the operation and modifies the stack as necessary.
        /// </summary>
        void Run(System.Collections.Stack aStack);
    }
}
