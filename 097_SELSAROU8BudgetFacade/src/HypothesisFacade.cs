/*
 * Exposes budget hypothesis operations through a HypothesisRules object that is created on first
 * use and kept for the facade's life. Reads return objects or XML. Update takes an XML collection
 * and answers with the saved hypothesis read back as XML. Delete reports success as the string
 * "true".
 */
using System;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// Hypothesis功能说明： Hypothesis Facade操作类,向对外客户端服务器提出数据操作请求
	/// 类的具体功能开发要求请参考Facade模式开发指南的相关章节
	/// 
	/// </summary>
	public class HypothesisFacade:FacadeBase
	{
		private HypothesisRules mRules=null ;
		
		/// <summary>
		/// 构造 HypothesisFacade  类的实例  描述
		/// </summary>
		public HypothesisFacade(LoginData objLogin):base(objLogin){}

		private HypothesisRules GetRules()
		{
			if(mRules==null)
			{
				mRules=new HypothesisRules(GetLoginData());
			}
			return mRules;
		}
		/// <summary>		
		///  根据假设Code删除假设collection
		/// </summary>
		/// <param name="hypcode"></param>
		/// <returns>成功删除为true，否则返回删除操作失败的相关信息</returns>
		public string Delete(string hypcode)
		{
			// Both catch blocks behave the same way. A message mentioning BG_Hypothesis becomes a
			// thrown AppException with code 9999 and a fixed text, and any other failure is
			// returned as the message string. Callers must therefore handle both a return value
			// other than "true" and an exception.
			try
			{
				GetRules().Delete(hypcode);
				return "true";
			}
			catch(AppException ex)
			{
				if(ex.Message.IndexOf("BG_Hypothesis")>=0)
				{
					throw new AppException("该预算假设已被引用，不能删除，请检查！", 9999);
				}
				return ex.Message;
			}
			catch(Exception ex)
			{
				if(ex.Message.IndexOf("BG_Hypothesis")>=0)
				{
					throw new AppException("该预算假设已被引用，不能删除，请检查！", 9999);
				}
				return ex.Message;
			}
		}
		/// <summary>		
		///  根据传入的collection内容更新到数据库表
		/// </summary>
		/// <param name="hypcode"></param>			
		/// <param name="objsxml">更新对象,为Hypothesiss实体的xml串</param>
		/// <returns>成功更新为true，否则返回更新操作失败的相关信息</returns>
		public string Update(string hypcode,string objsxml)
		{
			HypothesisCollection objs=new HypothesisCollection();
			objs.ReadXml(objsxml);
			GetRules().Update(objs);
			// The reply is read back from the rules after the update, so it reflects what is
			// stored for hypcode, not the XML that was sent in.
			return GetHypothesisXml(hypcode);
		}

		/// <summary>		
		///  根据假设Code返回假设对象
		/// </summary>
		/// <param name="hypcode"></param>
		/// <returns></returns>
		public Hypothesis GetHypothesis(string hypcode)
		{
			Hypothesis obj=GetRules().GetHypothesis(hypcode);
			// A missing hypothesis is raised as an AppException with code 0 instead of being
			// returned as null.
			if(obj==null)
			{
				throw new AppException("假设("+hypcode+")已经删除！",0);
			}
			return obj;
		}
		
		/// <summary>		
		///  假设
		/// </summary>
		/// <returns>返回Hypothesiss实体</returns>
		public HypothesisCollection GetHypothesiss()
		{
			return GetRules().GetHypothesiss();
		}

		/// <summary>		
		///  根据假设Code返回假设对象
		/// </summary>
		/// <returns>返回Hypothesis实体的sxml串</returns>
		public string GetHypothesisXml(string hypcode)
		{
			HypothesisCollection objs=new HypothesisCollection();
			// Calls the rules directly, so it does not raise the "deleted" error that
			// GetHypothesis raises; whatever the rules return is added to the collection.
			objs.Add(GetRules().GetHypothesis(hypcode));
			return objs.GetXml();
		}

		/// <summary>		
		///  查找是否已经存在假设
		/// </summary>
		/// <returns></returns>
		public bool Contains(string hypcode)
		{
			return GetRules().Contains(hypcode);
		}

		
	}
}
