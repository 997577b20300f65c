/*
 * Typed enumerator for ComponentSubstituteCollection: the base class keeps the collection and
 * position, Current reads that row through the collection's ComponentSubstitute indexer, and the
 * non-generic Current returns the same object.
 */
using System.Collections;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BO.BE
{
	public class ComponentSubstituteEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
	{
		public ComponentSubstituteEnumerator(ComponentSubstituteCollection coll) : base(coll)
        { }
        
        /// <summary>
        /// 重载Current属性，返回“类型+实体类”
        /// </summary>
        public  ComponentSubstitute Current
        {
            get{
				ComponentSubstituteCollection coll = (ComponentSubstituteCollection)_coll;
 				return (coll[_nIndex]);
            }
        }

        object System.Collections.IEnumerator.Current
		{
            get{
                return (Current);
            }
		}
	}
}
