/*
 * Typed enumerator for ComponentCollection: the base enumerator keeps the collection and the
 * current position, Current reads that row back through the collection's Component indexer, and
 * the non-generic Current returns the same object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BO.BE
{
	public class ComponentEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
	{
		public ComponentEnumerator(ComponentCollection coll) : base(coll)
        { }
        
        /// <summary>
        /// 重载Current属性，返回“类型+实体类”
        /// </summary>
        
        public  new Component Current
        {
            get{
				ComponentCollection coll = (ComponentCollection)_coll;
 				return (coll[_nIndex]);
 
            }
        }
		Object System.Collections.IEnumerator.Current
		{
            get{
                return (Current);
            }
		}
	}
}
