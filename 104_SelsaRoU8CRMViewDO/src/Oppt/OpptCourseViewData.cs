/*
 * Groups one OpptCourseHeaderViewData with a list of OpptDetailViewData rows and a second list of
 * rows taken out of it. The header and both lists are created on first read, so these getters
 * never return null. RemoveDetail moves a row from Details to RemovedList, keeping removed rows
 * reachable after they leave the detail list.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    [Serializable]
    public class OpptCourseViewData : EntityObject
    {
        private OpptCourseHeaderViewData _header;
        /// <summary>
        /// Both lists are untyped ArrayLists, so objects of any type can be added through them
        /// directly.
        /// </summary>
        private ArrayList _details;
        private ArrayList _removedlist;

        #region constructor
        public OpptCourseViewData()
            : base()
        {
        }

        #endregion constructor

        #region property
        public OpptCourseHeaderViewData Header
        {
            get
            {
                if (_header == null)
                {
                    _header = new OpptCourseHeaderViewData();
                }
                return _header;
            }
            // Assigning null is allowed; the next get then creates a fresh empty object.
            set
            {
                _header = value;
            }
        }

        public ArrayList Details
        {
            get
            {
                if (_details == null)
                {
                    _details = new ArrayList();
                }
                return _details;
            }
            set
            {
                _details = value;
            }
        }

        public ArrayList RemovedList 
        {
            get
            {
                if (_removedlist == null)
                {
                    _removedlist = new ArrayList();
                }
                return _removedlist;
            }
            set 
            {
                _removedlist = value;
            }
        }
#endregion property

#region method

        /// <summary>
        /// A null argument is ignored. Remove matches by Equals and drops only the first match,
        /// while the row is appended to RemovedList even if it was not found in Details; calling
        /// twice with the same row adds it twice.
        /// </summary>
        public void RemoveDetail(OpptDetailViewData detaildata)
        {
            if (detaildata == null)
            {
                return;
            }
            Details.Remove(detaildata);
            RemovedList.Add(detaildata);
        }

        #endregion method
    }
}
