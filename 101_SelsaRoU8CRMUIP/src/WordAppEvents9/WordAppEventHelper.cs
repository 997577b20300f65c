using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Word;
using Office;

namespace WordAppEvents9
{
	//
	// Implements the DWordApplicationEvents9 interface and provides an 
	// event helper class to connect and disconnect to the ConnectionPoint
	// for the application events.
	//
	public class WordAppEventHelper : DWordApplicationEvents9, IDisposable
	{
		#region 事件声明
		public event BeforeSaveHandler BeforeSave
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { m_BeforeSave += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_BeforeSave -= value; }
		}
		private BeforeSaveHandler m_BeforeSave;
		public event WordQuitHandler WordQuit
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { m_WordQuit += value; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { m_WordQuit -= value; }
		}
		private WordQuitHandler m_WordQuit;
		public delegate void BeforeSaveHandler(object sender, System.EventArgs e);
		public delegate void WordQuitHandler(object sender, System.EventArgs e);
		#endregion

		#region 变量

		// Member variables
		UCOMIConnectionPoint m_oConnectionPoint;
		int  m_Cookie;
		#endregion
		
		public WordAppEventHelper()
		{
			m_oConnectionPoint = null;
			m_Cookie = 0;
		}

		#region DWordApplicationEvents9 成员
		// 工程启动
		public void Startup()
		{
		}
		// 退出工程
		public void Quit()
		{
			if( this.m_WordQuit != null )
			{
				this.m_WordQuit( this, null);
			}
		}
		// 文档改变
		public void DocumentChange()
		{
		}
		// 打开文档
		public void DocumentOpen(Word.Document doc)
		{
		}		
		// 关闭前文档
		public void DocumentBeforeClose(Word.Document doc, ref bool Cancel)
		{
		}
		// 打印前
		public void DocumentBeforePrint(Word.Document doc, ref bool Cancel)
		{
		}		
		// 保存前
		public void DocumentBeforeSave(Word.Document doc, ref bool SaveAsUI, ref bool Cancel)
		{
			if( this.m_BeforeSave != null )
			{
				// The sender is this helper and the arguments are null; the document and the
				// cancel flags are not passed on.
				this.m_BeforeSave( this, null);
			}
		}		
		// 创建新的文档时
		public void NewDocument(Word.Document doc)
		{
		}		
		public void WindowActivate(Word.Document doc, Word.Window wn)
		{
		}		
		public void WindowDeactivate(Word.Document doc, Word.Window wn)
		{		
		}
		public void WindowSelectionChange(Word.Selection sel)
		{
		}
		public void WindowBeforeRightClick(Word.Selection sel, ref bool Cancel)
		{
		}		
		public void WindowBeforeDoubleClick(Word.Selection sel, ref bool Cancel)
		{		
		}	
		#endregion 

		#region SetupConnection and RemoveConnection
		/// <summary>
		/// Registers this object as the sink for Word application events. A second call while
		/// connected does nothing.
		/// </summary>
		public void SetupConnection( Word.Application app )
		{
			// Don't allow a 2nd connection
			if (m_Cookie != 0)
				return;

			// This IID is the event interface this class implements; FindConnectionPoint fails if
			// Word does not expose it.
			Guid IID_DWordApplicationEvents4 = new Guid("{000209FE-0000-0000-C000-000000000046}");

			// Cast the Word Application object to an IConnectionPointContainer   
			UCOMIConnectionPointContainer oCPC = (UCOMIConnectionPointContainer)app;

			// Ask for the connection point container to find the requested connection point
			oCPC.FindConnectionPoint(ref IID_DWordApplicationEvents4, out m_oConnectionPoint);

			// Advise the connection point that we are implementing connection point methods
			m_oConnectionPoint.Advise(this, out m_Cookie);
		}

		/// <summary>
		/// Safe to call more than once; it unadvises only while a cookie is held.
		/// </summary>
		public void RemoveConnection()
		{
			// Don't do anything if the helper isn't connected
			if (m_Cookie != 0)
			{
				m_oConnectionPoint.Unadvise(m_Cookie);
				m_oConnectionPoint = null;
				m_Cookie = 0;
			}
		}
		#endregion
		#region IDisposable 成员

		public void Dispose()
		{
			// 检查有没有open的Connection
			RemoveConnection();			
		}
		#endregion
	}
}
