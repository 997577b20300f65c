/*
 * Evaluates a function node. GetValue evaluates the children, pushes their values on a fresh stack
 * and calls the attached command's Run, then returns the top of the stack. A While command and a
 * dot operator whose right child is a function take separate paths. SetFunction must attach a
 * command first, or evaluation throws.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.NEP.Functions;
using SelsaRo.U8.Framework.NEP.Operators;

namespace SelsaRo.U8.Framework.NEP {
	/// <summary>
	/// Description of PELNELINFunction.
	/// </summary>
	internal class PELNELINFunction : AbstractNode{		
		#region Constructor
		///<summary>
		///构造函数
		///</summary>
		///<paramref name="type" cref="int"></paramref>
		public PELNELINFunction(int type) : base(type)
		{
		}
		///<summary>
		///构造函数
		///</summary>
		///<paramref name="p" cref="Parser"></paramref>
		///<paramref name="type" cref="int"></paramref>
		public PELNELINFunction(Parser p,int type) : base(p,type)
		{
		}
	    #endregion  

		#region  基类方法重载
		///<paramref name="visitor" cref="IParserVisitor"></paramref>
		///<paramref name="data" cref="object"></paramref>
		///<returns cref="object"></returns>
		public override object Accept( IParserVisitor visitor,object data){		    
		    return visitor.visit(this, data);
		}

        public override object GetValue() {
            if (m_pfmc is WhileFunction) {
			    return GetValue_While();
            }
            // Both is tests are false for a null command, so a missing command still reaches the
            // null check below.
            if ((m_pfmc is DotOperator) && (m_children[1] is PELNELINFunction)) {
			    return GetValue_DotFunction();
            }
		    if (m_pfmc == null)
		    {
                string errText = "函数 \"" + m_name + "\" 尚未映射执行体.";
		        throw new ParseException(errText);
		    }
            Stack OperandStack = new Stack();

		    for (int i = 0; i < this.GetChildrenCount(); i++)
		    {
		        object child_value = m_children[i].GetValue();
		        // Numbers, booleans and null all become double, so commands here receive only
		        // doubles or strings; an int 3 arrives as 3.0 and null as 0.0.
		        if (!(child_value is string))
		        {
		            child_value = Convert.ToDouble(child_value);
		        }
		        // Children are pushed left to right, so the last argument ends on top: for f(2,
		        // "a", 5) a command's first Pop gets 5.0.
		        OperandStack.Push(child_value);
            }
		
		   
            object result = (Double)0.0f;
		    try
		    {
		       
		        m_pfmc.Run(OperandStack);
		    }
		    catch (ParseException e) {
                string errText = "对函数 \"" + m_name + "\" 求值发生异常.";
                errText += e.GetErrorInfo();
                // Only ParseException is wrapped with the function name; other exceptions pass
                // through unchanged.
                throw new ParseException(errText);
		    }
            // The top item is taken as the result even when a command leaves its arguments beneath
            // it.
            result = OperandStack.Pop();
		    return result;
        }

        private object GetValue_While() {
		    if (m_pfmc == null)
		    {
                string errText = "函数 \"" + m_name + "\" 尚未映射执行体.";
		        throw new ParseException(errText);
		    }
            Stack OperandStack = new Stack();
		    //进行while计算
            WhileFunction wf = (WhileFunction)m_pfmc;

            // The raw child nodes are passed instead of their values so that the loop can evaluate
            // them repeatedly.
            OperandStack=wf.DynamicEvaluate(m_children);
		
            object result = (Double)0.0f;
		    try
		    {
		       
		        m_pfmc.Run(OperandStack);
		    }
		    catch (ParseException e) {
                string errText = "对函数 \"" + m_name + "\" 求值发生异常.";
                errText += e.GetErrorInfo();
                throw new ParseException(errText);
		    }
            result = OperandStack.Pop();
		    return result;        
        }

        /// <summary>
        /// 绑定方式作用在函数的执行过程中。
        /// </summary>
        /// <returns></returns>
        private object GetValue_DotFunction() { 
		    if (m_pfmc == null)
		    {
                string errText = "函数 \"" + m_name + "\" 尚未映射执行体.";
		        throw new ParseException(errText);
		    }
		    //取出绑定体的值
		    object binderObject = m_children[0].GetValue();
		    //取类成员函数的名称
		    PELNELINFunction pelnelinFunction = (PELNELINFunction)m_children[1];
		    // The right child's command must be a BinderInvok. It receives the bound object and
		    // member name, then the right child evaluates through the general path with its own
		    // arguments; this node's own command is not run.
		    BinderInvok bindf = (BinderInvok)pelnelinFunction.m_pfmc;
		    bindf.SetBinder(binderObject);
            bindf.SetName(pelnelinFunction.m_name);

            return m_children[1].GetValue();
        }

        /// <summary>
        /// 对节点用来标志函数节点的一些信息的描述
        /// </summary>
        /// <returns></returns>
        public override string ToString() { 
		    string nodename;
		    if(m_name!=null)
		    {
		    try{
			    //根据节点上的名称和函数的返回值
			    nodename = "函数 \"" + this.GetNodeName() + "\" = " + this.GetValue();
            }catch(Exception e) {
				// ToString evaluates the function, so printing a tree runs every function in it;
				// any failure just leaves the value out of the text.
				nodename = "函数 \""+GetNodeName()+"\"";
		    }
            }else{
		    //如果节点的名称为null，返回不同的结果
			    return "函数: 没有设置函数名.";
            }
		   return nodename;
	    }
		#endregion		

		#region  接口Interface
		///<summary>
		///设置节点上显示的信息函内容
		///</summary>
		///<paramref name="name_in" cref="string"></paramref>
		///<paramref name="pfmc_in" cref="Functions.IPostfixMathCommand"></paramref>
		public void SetFunction( string name_in,Functions.IPostfixMathCommand pfmc_in ){
		    this.m_name = name_in;
		    this.m_pfmc = pfmc_in;
		}
	    #endregion

        private IPostfixMathCommand m_pfmc;

      
	}
}
