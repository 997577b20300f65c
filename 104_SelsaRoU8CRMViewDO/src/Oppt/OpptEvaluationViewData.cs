/*
 * Carries an opportunity evaluation as two untyped ArrayList collections, Cols and Rows, each
 * created empty on first read if unset.
 */
using System;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    [Serializable]
    public class OpptEvaluationViewData : EntityObject
    {
        private System.Collections.ArrayList _cols;

        public System.Collections.ArrayList Cols
        {
            get
            {
                // Unlike the other view classes, neither list is written to the EntityObject
                // indexer. Assigning null makes the next read return a fresh empty list.
                if (_cols == null)
                {
                    _cols = new System.Collections.ArrayList();
                }
                return _cols;
            }
            set
            {
                _cols = value;
            }
        }
        private System.Collections.ArrayList _rows;

        public System.Collections.ArrayList Rows
        {
            get
            {
                if (_rows == null)
                {
                    _rows = new System.Collections.ArrayList();
                }
                return _rows;
            }
            set
            {
                _rows = value;
            }
        }
    }
}
