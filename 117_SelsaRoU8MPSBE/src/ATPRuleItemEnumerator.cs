/*
 * Enumerates an ATPRuleItemCollection, reusing the base enumerator's position and collection and
 * returning typed items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 枚举ATPRuleItemCollection成员的方法
    /// </summary>
    public class ATPRuleItemEnumerator : BusinessRowCollectionEnumerator,IEnumerator
    {
        #region 构造函数

        public ATPRuleItemEnumerator( ATPRuleItemCollection coll ) : base( coll ){}

        #endregion

		#region IEnumerator 实现

        public new ATPRuleItem Current
        {
            get
            {
                // Reads the item at the base's _nIndex through the collection's positional
                // indexer; the non-generic Current returns this same object.
                ATPRuleItemCollection coll = (ATPRuleItemCollection)this._coll;
                return coll[this._nIndex];
            }
        }

        Object IEnumerator.Current
        {
            get
            {
                return this.Current;
            }
        }
		#endregion

	}

}
