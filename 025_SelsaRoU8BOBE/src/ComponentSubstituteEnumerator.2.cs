/*
 * Enumerates a ComponentSubstituteCollection with typed access; the base enumerator holds the
 * collection and the current index, and this class only turns that index into a
 * ComponentSubstitute.
 */
using System;
using System.Collections;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.BO;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
namespace SelsaRo.U8.BO.BE
{
	using ComponentId = System.Int32;
	using ParentId = System.Int32;


    public class ComponentSubstituteEnumerator : BusinessRowCollectionEnumerator, IEnumerator
    {
        public ComponentSubstituteEnumerator( ComponentSubstituteCollection coll ) : base( coll ){}
        public ComponentSubstitute Current
        {
            get { ComponentSubstituteCollection theColl = (ComponentSubstituteCollection)_coll; return theColl[_nIndex]; }
        }
        /// <summary>
        /// The untyped IEnumerator.Current forwards to the typed property, so both views return the
        /// same item.
        /// </summary>
        object System.Collections.IEnumerator.Current { get{ return Current; } }
    }
}
