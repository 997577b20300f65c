/*
 * Holds one sales mode for editing: a header, an ordered list of phase records in Details, and a
 * RemovedList of phases taken out of that list. AddPhase, PluginPhase and RemovePhase keep each
 * phase's iSalPhaseSeq in step with its place in Details, so the numbering stays 1..n only while
 * these methods are the way the list changes. The phase record, SalesPhaseViewData, keeps each
 * value in a private field and also writes it into the EntityObject indexer under the property's
 * name whenever it is set.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.SalesMode
{
    [Serializable]
    public class SalesModeViewData :EntityObject 
    {

        private SalesModeHeaderViewData _header;
        private ArrayList _details;
        private ArrayList _removedlist;
        public SalesModeViewData()
        {
        }
        

        /// <summary>
        /// Never null on read: a missing header is created empty on first access, and this also
        /// happens after Header was set to null.
        /// </summary>
        public SalesModeHeaderViewData Header
        {
            get
            {
                if (null == _header)
                {
                    _header = new SalesModeHeaderViewData();
                }
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        /// <summary>
        /// Created on demand like Header, so callers can add to Details without a null check.
        /// Assigning a new list replaces the one other code may still hold.
        /// </summary>
        public ArrayList Details
        {
            get
            {                
                if (null == _details)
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

        /// <summary>
        /// Collects phases taken out of Details. RemoveDetail skips phases that have no OID, while
        /// RemovePhase adds every phase it removes.
        /// </summary>
        public ArrayList RemovedList
        {
            get
            {
                if (null == _removedlist)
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

        #region 方法 + void RemoveDetail()
        /// <summary>
        /// A phase with no OID was never stored, so it is taken out of Details but not moved to
        /// RemovedList; only stored phases are tracked for deletion.
        /// </summary>
        public void RemoveDetail(SalesPhaseViewData detaildata)
        {
            Details.Remove(detaildata);
            if (detaildata.OID == null || detaildata.OID.Trim().Length ==0)
            {
                return;
            }
            RemovedList.Add(detaildata);
        }    
        #endregion

        #region 方法 + void AddPhase()
        public void AddPhase(string strSaleModeOID)
        {
            SalesPhaseViewData tmpSalesPhaseData = new SalesPhaseViewData();

            // The new number follows the last phase's number, not the count. With phases numbered
            // 1, 2, 5 the new phase gets 6, and with an empty list it gets 1.
            if (Details.Count > 0)
                tmpSalesPhaseData.iSalPhaseSeq = ((SalesPhaseViewData)Details[Details.Count - 1]).iSalPhaseSeq + 1;
            else
                tmpSalesPhaseData.iSalPhaseSeq = 1;
           
            Details.Add(tmpSalesPhaseData);

        }
        #endregion

        #region 方法 + void RemovePhase()
        public void RemovePhase(int index)
        {
            // An index outside Details leaves both lists untouched and raises no error.
            if (index < 0 || index >= Details.Count)
            {
                return;
            }

            SalesPhaseViewData tmpData = (SalesPhaseViewData)Details[index];
            // Unlike RemoveDetail, the phase goes to RemovedList whether or not it has an OID.
            RemovedList.Add(tmpData);
            Details.Remove(tmpData);
            
            // Renumbering after the removal closes the gap: removing index 1 from phases 1, 2, 3
            // leaves two phases numbered 1 and 2.
            for (int i = 0; i < Details.Count; i++)
            {
                ((SalesPhaseViewData)Details[i]).iSalPhaseSeq = i + 1;
            }           
        }
        #endregion

        #region 方法 + void PluginPhase()
        public void PluginPhase(string strSaleModeOID, int index)
        {
            if (index.Equals(null))
            {
                return;
            }
            SalesPhaseViewData records = new SalesPhaseViewData();
            //没有阶段，插入的phase是第一个阶段
            if (Details.Count == 0)
            {
                // With no phases yet, the given index is not used and the new phase becomes number
                // 1.
                records.iSalPhaseSeq = 1;
                Details.Add(records);
                return;
 
            }

            // Builds a fresh list with the new phase at index. Earlier phases get i+1, the new one
            // gets index+1 and later ones get i+2. With three phases and index 1, the result is
            // numbered 1, then the new 2, then 3 and 4.
            ArrayList newDetails = new ArrayList(Details.Count + 1);
            for (int i = 0; i < index; i++)
            {
                ((SalesPhaseViewData)Details[i]).iSalPhaseSeq = i + 1;
                newDetails.Add(Details[i]);
            }
            records.iSalPhaseSeq = index + 1;
            newDetails.Add(records);

            for (int i = index; i < Details.Count; i++)
            {
                ((SalesPhaseViewData)Details[i]).iSalPhaseSeq = i + 2;
                newDetails.Add(Details[i]);
            }
            // Details now points at the new list. The old list object keeps its contents, though
            // its items carry the changed numbers, so a reference to it taken earlier does not see
            // the insert.
            Details = newDetails;
        }
        #endregion

    }

    /// <summary>
    /// Phase record in which every setter updates both the field and the indexer entry of the same
    /// name, while getters read only the field.
    /// </summary>
    [Serializable]
    public class SalesPhaseViewData : EntityObject
    {
        private string mOID;
        private int mAutoID;
        private string mSalesModeID; //实际是OID
        private int miSalPhaseSeq;
        private string mcSalPhaseName;
        private double mfSalesDays;
        private double mfSucceedRate;
        private string mcSalPhaseDesc;
        private byte[] mufts;


        #region [属性]
        public string OID
        {
            get { return mOID; }
            set { mOID = value; this["OID"] = value; }
        }

        public int AutoID
        {
            get { return mAutoID; }
            set { mAutoID = value; this["AutoID"] = value; }
        }

        public string SalesModeID
        {
            get { return mSalesModeID; }
            set { mSalesModeID = value; this["SalesModeID"] = value; }
        }

        public int iSalPhaseSeq
        {
            get { return miSalPhaseSeq; }
            set { miSalPhaseSeq = value; this["iSalPhaseSeq"] = value; }
        }

        public string cSalPhaseName
        {
            get { return mcSalPhaseName; }
            set { mcSalPhaseName = value; this["cSalPhaseName"] = value; }
        }

        public double fSalesDays
        {
            // Reading rounds to whole days with Math.Round's default round-half-to-even and stores
            // the result back in the field only. So 2.5 reads as 2, while the indexer still holds
            // the value last set.
            get { mfSalesDays = Math.Round(mfSalesDays, 0);return mfSalesDays; }
            set { mfSalesDays = value; this["fSalesDays"] = value; }
        }

        public double fSucceedRate
        {
            // Rounded to two decimals on read in the same way. The field keeps the rounded value
            // and the indexer keeps the value as set.
            get { mfSucceedRate = Math.Round(mfSucceedRate, 2);return mfSucceedRate; }
            set { mfSucceedRate = value; this["fSucceedRate"] = value; }
        }

        public string cSalPhaseDesc
        {
            get { return mcSalPhaseDesc; }
            set { mcSalPhaseDesc = value; this["cSalPhaseDesc"] = value; }
        }

        public byte[] ufts
        {
            get { return mufts; }
            set { mufts = value; this["ufts"] = value; }
        }
        #endregion
}

}
