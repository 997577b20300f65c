/*
 * Typed enumerator for ComponentLocCollection: the base class keeps the collection and position,
 * Current reads that row through the collection's ComponentLoc indexer, and the non-generic
 * Current returns the same object.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using SelsaRo.U8.Framework.BE;

namespace SelsaRo.U8.BO.BE
{
	public class ComponentLocEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
	{
		public ComponentLocEnumerator(ComponentLocCollection coll) : base(coll)
        { }
        
        /// <summary>
        /// 重载Current属性，返回“类型+实体类”
        /// </summary>
        public  new ComponentLoc Current
        {
            get{
				ComponentLocCollection coll = (ComponentLocCollection)_coll;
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
