/*
 * Reads characters from a TextReader into a circular buffer and records the line and column of
 * every buffer slot, so a tokenizer can ask for the text and position of the current token.
 * BeginToken marks where a token starts and ReadChar advances one character, first replaying any
 * characters stepped back over by backup. GetImage and the begin/end line and column getters read
 * the span from the token start to the current position. FillBuffer refills from the reader,
 * either reusing space in front of the token or growing the arrays through ExpandBuffer, so the
 * token being built is not overwritten.
 */
using System;
using System.IO;

namespace SelsaRo.U8.Framework.NEP
{
/// <summary>
/// A character stream over ASCII input that tracks the line and column of every character read.
/// </summary>
	internal sealed class ASCII_CharStream 
	{
		public const bool staticFlag = false;

		/// <summary>
		/// Number of slots ExpandBuffer adds to all three arrays at once. FillBuffer also uses it
		/// as the free space that must lie before the token start before it wraps to slot 0 instead
		/// of growing.
		/// </summary>
		int m_bufferincrementunit = 2048;//大于1
		/// <summary>
		/// Slot of the character last returned; it starts at -1 so the first ReadChar increments it
		/// to 0.
		/// </summary>
		int currentbufferposition = -1;
		/// <summary>
		/// One past the last slot filled from the reader; reaching it makes ReadChar call
		/// FillBuffer.
		/// </summary>
		int maxNextCharInd = 0;
		private const int INITIALBUFFERSIZE = 4096;
		/// <summary>
		/// Count of characters stepped back over by backup that ReadChar returns again before
		/// reading new input.
		/// </summary>
		int inBuf = 0;
		//Java reader==> .net TextReader
		TextReader m_inputstream;
		/// <summary>
		/// Running line and column of the last character read; the column starts at startcolumn - 1
		/// because UpdateLineColumn increments before storing.
		/// </summary>
		int templine = 1;
		/// <summary>
		/// Slot of the current token's first character; BeginToken sets it to -1 during its read so
		/// FillBuffer knows nothing has to be kept.
		/// </summary>
		int m_tokenbeginposition = 0;
		char[] m_buffer;
		private int m_buffersize;
		/// <summary>
		/// Limit that FillBuffer reads up to; after wrapping to slot 0 it is set to the token
		/// start, so new input stops before the token.
		/// </summary>
		private int m_buffersizeavailable;
		int[] m_currentbufferline;
		int[] m_currentbuffercolumn;
		int m_tempcolumn = 0;

		private bool m_hasError = false;
		public bool HasError
		{
			get
			{
				return m_hasError;
			}
			set
			{
				m_hasError = value;
			}
		}

		/// <summary>
		/// Grows the buffer and moves the current token to slot 0. With wrapAround the token runs
		/// from its start to the array end and continues from slot 0, so both pieces are joined.
		/// For example, size 4096, token at 4000 and position 50 keep 96 + 50 = 146 characters, and
		/// the next read goes to slot 146.
		/// </summary>
		void ExpandBuffer(bool wrapAround)
		{
			char[] newbuffer = new char[m_buffersize + m_bufferincrementunit];
			int[] newbufferline = new int[m_buffersize + m_bufferincrementunit];
			int[] newbuffercolumn = new int[m_buffersize + m_bufferincrementunit];

			try
			{

				if (wrapAround)
				{
					Array.Copy(m_buffer, m_tokenbeginposition, newbuffer, 0, m_buffersize - m_tokenbeginposition);
					Array.Copy(m_buffer, 0, newbuffer, m_buffersize - m_tokenbeginposition, currentbufferposition);
					m_buffer = newbuffer;

					Array.Copy(m_currentbufferline, m_tokenbeginposition, newbufferline, 0, m_buffersize - m_tokenbeginposition);
					Array.Copy(m_currentbufferline, 0, newbufferline, m_buffersize - m_tokenbeginposition, currentbufferposition);
					m_currentbufferline = newbufferline;

					Array.Copy(m_currentbuffercolumn, m_tokenbeginposition, newbuffercolumn, 0, m_buffersize - m_tokenbeginposition);
					Array.Copy(m_currentbuffercolumn, 0, newbuffercolumn, m_buffersize - m_tokenbeginposition, currentbufferposition);
					m_currentbuffercolumn = newbuffercolumn;
					this.maxNextCharInd = (this.currentbufferposition) = (currentbufferposition + (m_buffersize - m_tokenbeginposition));
				}
				else
				{
					Array.Copy(m_buffer, m_tokenbeginposition, newbuffer, 0, m_buffersize - m_tokenbeginposition);
					m_buffer = newbuffer;

					Array.Copy(m_currentbufferline, m_tokenbeginposition, newbufferline, 0, m_buffersize - m_tokenbeginposition);
					m_currentbufferline = newbufferline;

					Array.Copy(m_currentbuffercolumn, m_tokenbeginposition, newbuffercolumn, 0, m_buffersize - m_tokenbeginposition);
					m_currentbuffercolumn = newbuffercolumn;

					this.maxNextCharInd = (this.currentbufferposition) = (currentbufferposition - m_tokenbeginposition);
				}
			}
			catch (System.Exception t)
			{
				throw new Error(t.Message);
			}

			// The token now starts at slot 0, and the whole larger array may be filled.
			m_buffersize += m_bufferincrementunit;
			m_buffersizeavailable = m_buffersize;
			m_tokenbeginposition = 0;
		}

		/// <summary>
		/// Returns false at end of input. When the read limit is reached, it chooses where to read
		/// next without overwriting the token: wrap to slot 0 if more than an increment is free
		/// before the token, restart at 0 if there is no token, reopen the array tail once the
		/// token lies in front of the limit, or grow.
		/// </summary>
		bool FillBuffer()
		{

			if (maxNextCharInd == m_buffersizeavailable)
			{
				if (m_buffersizeavailable == m_buffersize)
				{
					if (m_tokenbeginposition > m_bufferincrementunit)
					{
						this.currentbufferposition = maxNextCharInd = 0;
						m_buffersizeavailable = m_tokenbeginposition;
					}
					else if (m_tokenbeginposition < 0)
					{
						this.currentbufferposition = maxNextCharInd = 0;
					}
					else
					{
						ExpandBuffer(false);
					}
				}
				else if (m_buffersizeavailable > m_tokenbeginposition)
				{
					m_buffersizeavailable = m_buffersize;
				}
				else if ((m_tokenbeginposition - m_buffersizeavailable) < m_bufferincrementunit)
				{
					ExpandBuffer(true);
				}
				else
				{
					m_buffersizeavailable = m_tokenbeginposition;
				}
			}

			int i;
			try
			{
				if (this.m_inputstream == null)
				{
					// backup for tokens not read at all.
					this.currentbufferposition--;
					// Undoes ReadChar's increment so the position stays on the last real
					// character; backup(0) turns -1 into the last slot.
					backup(0);
					// If input ends inside BeginToken, this gives the token a valid start for the
					// getters.
					if (m_tokenbeginposition == -1)
					{
						m_tokenbeginposition = currentbufferposition;
					}
					return false;
				}
				else
				{
					if ((i = m_inputstream.Read(m_buffer, maxNextCharInd, m_buffersizeavailable - maxNextCharInd)) == 0)
					{
						// Dropping the reader makes later calls return false through the branch
						// above until ReInit supplies a new one.
						m_inputstream.Close();
						this.m_inputstream = null;

						// backup for tokens not read at all.
						this.currentbufferposition--;
						backup(0);
						if (m_tokenbeginposition == -1)
						{
							m_tokenbeginposition = currentbufferposition;
						}
						return false;
					}
					else
					{
						maxNextCharInd += i;
						return true;
					}
				}
			}
			catch (System.ObjectDisposedException e)
			{
				// backup for tokens not read at all.
				this.currentbufferposition--;
				backup(0);
				if (m_tokenbeginposition == -1)
				{
					m_tokenbeginposition = currentbufferposition;
				}
				throw new IOException(e.Message);
			}
		}

		public char BeginToken()
		{
			// Marking the start as -1 lets FillBuffer reuse the whole buffer while the first
			// character is read.
			m_tokenbeginposition = -1;
			char c = ReadChar();
			m_tokenbeginposition = currentbufferposition;

			return c;
		}

		/// <summary>
		/// The line advances on the character after a break, so a break belongs to the line it
		/// ends, and CR followed by LF counts as one break.
		/// </summary>
		void UpdateLineColumn(char c)
		{
			m_tempcolumn++;
			if (m_prevcharIsLF)
			{
				m_prevcharIsLF = false;
				m_tempcolumn = 1;
				templine++;
			}
			else if (m_prevcharisCR)
			{
				m_prevcharisCR = false;
				if (c == '\n')
				{
					m_prevcharIsLF = true;
				}
				else
				{
					m_tempcolumn = 1; templine++;
				}
			}

			switch (c)
			{
				case '\r':
					m_prevcharisCR = true; break;

				case '\n':
					m_prevcharIsLF = true; break;

				// A tab moves the column to the next multiple of 8 above the previous column. From
				// column 3 the tab is stored at 8, and the next character gets 9.
				case '\t':
					m_tempcolumn--;
					m_tempcolumn += (8 - (m_tempcolumn & (8 - 1)));
					break;

				default: break;
			}

			m_currentbufferline[currentbufferposition] = templine;
			m_currentbuffercolumn[currentbufferposition] = m_tempcolumn;
		}

		/// <summary>
		/// Renumbers the token and any pushed-back characters so the token starts at newLine,
		/// newCol. Characters on the first slot's line get newLine and keep their offsets, so
		/// columns 5, 6, 7 become 1, 2, 3 for newCol 1. After that, the line rises by one at each
		/// change and the later columns are kept. The running line and column continue from the
		/// last slot visited.
		/// </summary>
		public void adjustBeginLineColumn(int newLine, int newCol)
		{
			int start = m_tokenbeginposition;
			int length;

			if (currentbufferposition >= m_tokenbeginposition)
			{
				length = currentbufferposition - m_tokenbeginposition + inBuf + 1;
			}
			else
			{
				length = m_buffersize - m_tokenbeginposition + currentbufferposition + 1 + inBuf;
			}

			int i = 0;
			int j = 0;
			int k = 0;
			int nextColDiff = 0;
			int columnDiff = 0;
			while (i < length &&
				m_currentbufferline[j = start % m_buffersize] == m_currentbufferline[k = ++start % m_buffersize])
			{
				m_currentbufferline[j] = newLine;
				nextColDiff = columnDiff + m_currentbuffercolumn[k] - m_currentbuffercolumn[j];
				m_currentbuffercolumn[j] = newCol + columnDiff;
				columnDiff = nextColDiff;
				i++;
			}

			if (i < length)
			{
				m_currentbufferline[j] = newLine++;
				m_currentbuffercolumn[j] = newCol + columnDiff;

				while (i++ < length)
				{
					if (m_currentbufferline[j = start % m_buffersize] != m_currentbufferline[++start % m_buffersize])
					{
						m_currentbufferline[j] = newLine++;
					}
					else
					{
						m_currentbufferline[j] = newLine;
					}
				}
			}

			templine = m_currentbufferline[j];
			m_tempcolumn = m_currentbuffercolumn[j];

		}

		bool m_prevcharisCR = false;
		bool m_prevcharIsLF = false;
		/// <summary>
		/// Returns the low eight bits of the next character. Pushed-back characters come first,
		/// with wraparound and no line or column update. At end of input HasError is set and 'e' is
		/// returned, so callers must check HasError.
		/// </summary>
		public char ReadChar()
		{
			HasError = false;
			if (inBuf > 0)
			{
				--inBuf; return (char)(0xff & m_buffer[(this.currentbufferposition == m_buffersize - 1) ? (this.currentbufferposition = 0) : ++this.currentbufferposition]
				);
			}

			if (++this.currentbufferposition >= maxNextCharInd)
			{
				if (!FillBuffer())
				{
					HasError = true;
					return 'e';
				}
			}

			char ret = (char)(0xff & m_buffer[this.currentbufferposition]);
			UpdateLineColumn(ret);
			return ret;
		}
		public int GetBeginLine()
		{
			return m_currentbufferline[m_tokenbeginposition];
		}
		public int GetEndLine()
		{
			return m_currentbufferline[currentbufferposition];
		}
		public int GetBeginColumn()
		{
			return m_currentbuffercolumn[m_tokenbeginposition];
		}
		public int GetEndColumn()
		{
			return m_currentbuffercolumn[currentbufferposition];
		}
		/// <summary>
		/// A wrapped token is joined from two pieces. For example, size 4096, token at 4090 and
		/// position 3 give 6 + 4 = 10 characters.
		/// </summary>
		public string GetImage()
		{
			string retval = null;
			if (currentbufferposition >= m_tokenbeginposition)
				retval = new string(m_buffer, m_tokenbeginposition, currentbufferposition - m_tokenbeginposition + 1);
			else
				retval = new string(m_buffer, m_tokenbeginposition, m_buffersize - m_tokenbeginposition) + new string(m_buffer, 0, currentbufferposition + 1);

			return retval;
		}

		/// <summary>
		/// Wraps below slot 0, and ReadChar replays the counted characters.
		/// </summary>
		public void backup(int amount)
		{
			inBuf += amount;
			if ((this.currentbufferposition -= amount) < 0) this.currentbufferposition += m_buffersize;
		}
		public ASCII_CharStream(TextReader inputstream, int startline, int startcolumn,
									 int buffersize)
		{
			m_inputstream = inputstream;
			templine = startline;
			m_tempcolumn = startcolumn - 1;
			m_buffersizeavailable = m_buffersize = buffersize;
			m_buffer = new char[buffersize];
			m_currentbufferline = new int[buffersize];
			m_currentbuffercolumn = new int[buffersize];
		}

		public ASCII_CharStream(TextReader inputstream, int startline, int startcolumn) :
			this(inputstream, startline, startcolumn, INITIALBUFFERSIZE)
		{
		}

		public void ReInit(TextReader inputstream, int startline, int startcolumn, int buffersize)
		{
			m_inputstream = inputstream;
			templine = startline;
			m_tempcolumn = startcolumn - 1;

			if ((m_buffer == null) || (buffersize != m_buffer.Length))
			{
				m_buffersizeavailable = m_buffersize = buffersize;
				m_buffer = new char[buffersize];
				m_currentbufferline = new int[buffersize];
				m_currentbuffercolumn = new int[buffersize];
			}
			m_prevcharIsLF = m_prevcharisCR = false;
			m_tokenbeginposition = inBuf = maxNextCharInd = 0;
			currentbufferposition = -1;
		}
		public void ReInit(TextReader inputstream, int startline, int startcolumn)
		{
			ReInit(inputstream, startline, startcolumn, INITIALBUFFERSIZE);
		}

		public ASCII_CharStream(Stream inputstream, int startline, int startcolumn, int buffersize) : this(new StreamReader(inputstream), startline, startcolumn, INITIALBUFFERSIZE)
		{
		}
		public void ReInit(Stream inputstream, int startline, int startcolumn, int buffersize)
		{
			ReInit(new StreamReader(inputstream), startline, startcolumn, INITIALBUFFERSIZE);
		}
		public ASCII_CharStream(Stream inputstream, int startline, int startcolumn) : this(inputstream, startline, startcolumn, INITIALBUFFERSIZE)
		{
		}
		public ASCII_CharStream()
		{
		}
		public void ReInit(Stream inputstream, int startline, int startcolumn)
		{
			ReInit(inputstream, startline, startcolumn, INITIALBUFFERSIZE);
		}

		/// <summary>
		/// Returns the last len characters ending at the current position. When they wrap, position
		/// 2 with len 5 takes 2 characters from the array end and 3 from the front.
		/// </summary>
		public char[] GetSuffix(int len)
		{
			char[] ret = new char[len];

			if ((currentbufferposition + 1) >= len)
				Array.Copy(m_buffer, currentbufferposition - len + 1, ret, 0, len);
			else
			{
				Array.Copy(m_buffer, m_buffersize - (len - currentbufferposition - 1), ret, 0,
					  len - currentbufferposition - 1);
				Array.Copy(m_buffer, 0, ret, len - currentbufferposition - 1, currentbufferposition + 1);
			}

			return ret;
		}
		/// <summary>
		/// ReInit reallocates the arrays afterwards, because m_buffer is then null.
		/// </summary>
		public void Done()
		{
			m_buffer = null;
			m_currentbufferline = null;
			m_currentbuffercolumn = null;
		}

		public int getColumn()
		{
			return m_currentbuffercolumn[currentbufferposition];
		}

		public int getLine()
		{
			return m_currentbufferline[currentbufferposition];
		}
	}
}
