/*
 * Groups one activity header with its item and alert rows, plus two lists that queue removed rows
 * which already carry an OID. Header is created on first read if absent, and assigning it passes
 * six of its dates through Communal.ToDateTime. Items and Alerts start null and must be assigned
 * before RemoveDetail is called, because both overloads call Remove on them directly. RemovedItem
 * and RemovedAlert are created on first read.
 */
using System;
using System.Collections;
using System.Xml.Serialization;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.ViewDO.Actives;

namespace SelsaRo.U8.CRM.ViewDO.Actives {
    /// <summary>
    /// 活动视图类           
    /// </summary>
    [Serializable]
    public class ActiveViewData {
        #region 成员变量
        private ActiveHeaderViewData _header;
        /// <summary>
        /// Untyped ArrayLists, so any object can be added to them. RemoveDetail has overloads only
        /// for ActiveItemViewData and ActiveAlertViewData.
        /// </summary>
        private ArrayList _items, _alerts;
        private ArrayList _removedItem;       //要删除的项目table        
        private ArrayList _removedAlert;                //要删除的提醒table
        #endregion

        #region
        /// <summary>
        /// 活动头属性
        /// </summary>
        public ActiveHeaderViewData Header {
            get {
                // A header created here does not pass through the setter, so its dates are not
                // converted.
                if( _header == null ) {
                    _header = new ActiveHeaderViewData();
                }
                return _header;
            }
            set {
                _header = value;
                // Converting after the assignment rewrites the six dates of the new header in
                // place. The value must not be null, because convertDateTime reads the dates of
                // _header straight away.
                convertDateTime();
            }
        }

        /// <summary>
        /// 活动关联行列表
        /// </summary>
        public ArrayList Items {
            get { return _items; }
            set {
                if( _items == null ) {
                    _items = new ArrayList();
                }
                _items = value;
            }
        }

        /// <summary>
        /// 活动提醒列表
        /// </summary>
        public ArrayList Alerts {
            get { return _alerts; }
            set {
                if( _alerts == null ) {
                    _alerts = new ArrayList();
                }
                _alerts = value;
            }
        }

        /// <summary>
        /// 要删除的关联行列表
        /// </summary>
        public ArrayList RemovedItem {
            get {
                if( _removedItem == null ) {
                    _removedItem = new ArrayList();
                }
                return _removedItem;
            }
            set { _removedItem = value; }
        }

        /// <summary>
        /// 要删除的提醒列表
        /// </summary>
        public ArrayList RemovedAlert {
            get {
                if( _removedAlert == null ) {
                    _removedAlert = new ArrayList();
                }
                return _removedAlert;
            }
            set { _removedAlert = value; }
        }


        /// <summary>
        /// 删除关联行
        /// </summary>
        /// <param name="Item">活动关联行视图实体对象ActiveItemViewData</param>
        public void RemoveDetail(ActiveItemViewData Item) {
            // ArrayList.Remove drops the first element equal to Item and does nothing when none is
            // found, so a row that is absent from Items can still be queued below.
            _items.Remove(Item);
            // A row with no OID was never saved, so it is not queued. The check also treats a
            // whitespace-only OID as empty.
            if( Item.OID == null || Item.OID.Trim().Length == 0 )
                return;
            // Goes through the property so that the queue list is created on first use. Calling
            // this twice with the same saved row queues it twice.
            this.RemovedItem.Add(Item);
        }

        /// <summary>
        /// 删除提醒
        /// </summary>
        /// <param name="Alert">活动提醒视图实体对象ActiveAlertViewData</param>
        public void RemoveDetail(ActiveAlertViewData Alert) {
            _alerts.Remove(Alert);
            // Unsaved alerts, with a null or blank OID, are not queued.
            if( Alert.OID == null || Alert.OID.Trim().Length == 0 )
                return;
            this.RemovedAlert.Add(Alert);
        }

        /// <summary>
        /// Each of the six dates is passed through Communal.ToDateTime twice and assigned back
        /// through its property, so its indexer entry is refreshed too. The time strings,
        /// dApprovetime and dVerifytime are left as they are.
        /// </summary>
        private void convertDateTime() {
            _header.dFactBeginDate = Communal.ToDateTime(Communal.ToDateTime(_header.dFactBeginDate));
            _header.dFactEndDate = Communal.ToDateTime(Communal.ToDateTime(_header.dFactEndDate));
            _header.dCreatDate = Communal.ToDateTime(Communal.ToDateTime(_header.dCreatDate));
            _header.dModifyDate = Communal.ToDateTime(Communal.ToDateTime(_header.dModifyDate));
            _header.dPlanBeginDate = Communal.ToDateTime(Communal.ToDateTime(_header.dPlanBeginDate));
            _header.dPlanEndDate = Communal.ToDateTime(Communal.ToDateTime(_header.dPlanEndDate));
        }
        #endregion
    }

}
