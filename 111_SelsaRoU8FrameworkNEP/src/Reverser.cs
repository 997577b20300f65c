/*
 * Enumerates every length-n sequence drawn with repetition from the source array. After each
 * sequence is filled, the one shared buffer is passed to the OnReverse subscribers. Start runs the
 * enumeration.
 */
using System;

namespace SelsaRo.U8.Framework.NEP
{
	internal class Reverser 
	{
		private void Collect(ref Object[] source, int level)
		{
			if(level == 0) return;
			for(int i = 0; i < source.Length; i ++)
			{
				// Level counts down from n, so slot n - level fills left to right; for source
				// {a,b} and n=2 this yields aa, ab, ba, bb.
				m_buffer[m_buffer.Length - level] = source[i];
				Collect(ref source, level - 1);
				if(level == 1 && m_reverseHandler != null) m_reverseHandler(m_buffer);
			}
		}
		private ReverseHandler m_reverseHandler;
		public event ReverseHandler OnReverse {
			add {
				m_reverseHandler += value;
			}
			remove {
				m_reverseHandler -= value;
			}
		}
		private Object[] m_source;
		private int m_selectcount;
		private Object[] m_buffer;
		public Reverser(Object[] source, int n)
		{
			m_source = source;
			m_selectcount = n;
			m_buffer = new Object[n];
		}
		public void Start(){
			Collect(ref m_source, m_selectcount);
		}
	}
}
