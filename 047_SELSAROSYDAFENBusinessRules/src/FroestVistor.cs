/*
 * Evaluates additive formulas over symbols starting with "N". DealFormulas makes one Key per
 * symbol and links each left side to its right-side symbols as children. Keys without children
 * take their sample value, and parents are then summed in repeated passes until every key has a
 * value or a pass makes no progress. Keys in a cycle stay NaN. The returned table maps each name
 * to its Key.
 */
using System;
using System.Collections;

namespace SELSARO.SYDAFEN.BusinessRules
{
	internal class FroestVistor
	{
		private string[] expressions;
		private Hashtable samples;
		
		public string[] Expressions
		{
			get{return expressions;}
			set{expressions=value;}
		}
		public Hashtable Samples
		{
			get{return samples;}
			set{samples=value;}
		}

		public Hashtable DealFormulas()
		{

			string[] symbles = Collect(expressions);
			Hashtable keyentries = new Hashtable(symbles.Length);
			
			for (int i=0; i<symbles.Length; i++)
			{
				//保存是否样本
				Key key = new Key(symbles[i]);
				// Samples must be set before the call; a key found there gets the sample as
				// InitValue.
				if(samples[key.Name]!=null)
				{
					key.Value = double.NaN;
					key.InitValue = Convert.ToDouble(samples[key.Name]);
				}
				keyentries[key.Name] = key;
			}


			//建立相关树
			for (int i=0; i<expressions.Length; i++)
			{
				string[] all = Split(expressions[i]);
				// The left side must be an N symbol, because only those were given keys.
				Key parent = (Key)keyentries[all[0].Trim()];
				for (int j=1; j<all.Length; j++)
				{
					// Only N symbols become children, keyed by name, so in "N1=N2+N2" N2 counts
					// once.
					if (all[j].Trim().StartsWith("N"))
					{
						Key child = (Key)keyentries[all[j].Trim()];
						parent.AddChild(child);
					}
				}
			}

			//没有孩子的都是标准数据
			System.Collections.IEnumerator iset = keyentries.Values.GetEnumerator();			
			while (iset.MoveNext())
			{
				Key key = (Key)iset.Current;
				// A childless key without a sample stays NaN here and becomes 0 in the first pass
				// below.
				if(!key.HasChild())key.Value = key.InitValue;
			}
			//到所有的都计算完毕开始计算
			while (!IsCompleted(keyentries))
			{
				bool progressed = false;
				foreach (object o in keyentries.Values)
				{
					Key key = (Key)o;
					if (IsComputable(key))
					{
					    double val;
						// A parent with its own sample adds it to the sum of its children.
						val=double.IsNaN(key.InitValue)?0:key.InitValue;
						foreach (Key child in key.Children)
							val += child.Value;					
						key.Value = val;
						progressed = true;
					}
				}
				// Stops when a pass computes nothing, as happens with cyclic formulas.
				if (!progressed) break;
			}
			return keyentries;
		}

		public bool IsComputable(Key key)
		{
			if (double.IsNaN(key.Value))
			{
				foreach (Key child in key.Children)
				{
					if (double.IsNaN(child.Value)) return false;
				}
				return true;	
			}
			else
				return false;	
		}

		public bool IsCompleted(Hashtable keyentries)
		{
			System.Collections.IEnumerator iset = keyentries.Values.GetEnumerator();			
			
			while (iset.MoveNext())
			{
				Key key = (Key)iset.Current;
				if (double.IsNaN(key.Value))
					return false;
			}
			return true;
		}

		public string[] Collect(string[] expressions)
		{
			Hashtable symboltable = new Hashtable();
			for (int i=0; i<expressions.Length; i++)
			{
				string[] all = Split(expressions[i]);
				for (int j=0; j<all.Length; j++)
				{
					string t = all[j].Trim();
					if (symboltable[t]==null && t.StartsWith("N"))
						symboltable[t] = true;
				}
			}
			string[] symbles = new string[symboltable.Count];
			symboltable.Keys.CopyTo(symbles, 0);
			return symbles;
		}	


		public string[] Split(string exp)
		{
			// '-' is a separator, so "N1=N2-N3" gives N1 = N2 + N3.
			return exp.Split(new char[] {'=', '+', '-'});
		}

		
		/// <summary>
		/// Formula node: Value stays NaN until it is computed, and InitValue holds the sample.
		/// </summary>
		public class Key
		{
			private string m_name;
			private double m_value;
			public string    Name  {get {return m_name;}}
			public double    Value {get {return m_value;} 
									set {m_value = value;}}

			private ICollection m_children = new Hashtable();
			private ICollection m_parent = new Hashtable();
			private double m_initvalue = double.NaN;

			public Key(string name)
			{
				m_name = name;
				m_value = double.NaN;
			}

			public Key(string name, double value)
			{
				m_name = name;
				m_value = value;
			}

			public ICollection Children
			{
				get{return ((Hashtable)m_children).Values;}
			}

			public ICollection Parent
			{
				get{return ((Hashtable)m_parent).Values;}
			}

			public void AddChild(Key child)
			{
				((Hashtable)m_children)[child.Name] = child;
				child.AddParent(this);
			}

			public void AddParent(Key parent)
			{
				((Hashtable)m_parent)[parent.Name] = parent;
			}

			public override string ToString()
			{
				return this.Name+"="+this.Value;
			}
			
			public double InitValue
			{
				get
				{
					return m_initvalue;
				}
				set
				{
					m_initvalue=value;
				}
			}
			public bool HasChild()
			{
				return Children.Count > 0;	
			}
		}
	}
}
