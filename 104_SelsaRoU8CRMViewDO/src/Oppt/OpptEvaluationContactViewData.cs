/*
 * Holds one contact's row in an opportunity evaluation: role code and name, contact code and name,
 * a decimal influence weight, a mark flag, a memo, creator, reviser, modify date and a byte-array
 * ufts. Every property pairs a private field with a setter that also stores the same value in the
 * inherited EntityObject indexer, under a key spelled exactly like the property name. Each getter
 * returns only the field. The class is marked Serializable.
 */
using System;

using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.ViewDO.Oppt
{
    [Serializable]
    public class OpptEvaluationContactViewData : EntityObject
    {
        /// <summary>
        /// Each setter keeps two copies of the value: the field that the getter reads back, and the
        /// indexer entry. A property that is never assigned still returns its default (0 for this
        /// int), and this class writes no indexer key for it.
        /// </summary>
        private int mbcRole;

        /// <summary>
        /// 联系人角色
        /// </summary>
        public int bcRole
        {
            get { return mbcRole; }
            // The compiler does not tie the key literal to the property name, so renaming bcRole
            // leaves the key "bcRole" unchanged unless it is edited too.
            set { mbcRole = value; base["bcRole"] = value; }
        }
        private string mcRoleName;

        /// <summary>
        /// 联系人角色
        /// </summary>
        public string cRoleName
        {
            get { return mcRoleName; }
            set { mcRoleName = value; base["cRoleName"] = value; }
        }
        private string mcContactCode;

        /// <summary>
        /// 联系人编码
        /// </summary>
        public string cContactCode
        {
            get { return mcContactCode; }
            set { mcContactCode = value; base["cContactCode"] = value; }
        }
        private string mcContactName;

        /// <summary>
        /// 联系人
        /// </summary>
        public string cContactName
        {
            get { return mcContactName; }
            set { mcContactName = value; base["cContactName"] = value; }
        }
        private string mOID;

        public string OID
        {
            get { return mOID; }
            set { mOID = value; base["OID"] = value; }
        }
        private string mOppID;

        public string OppID
        {
            get { return mOppID; }
            set { mOppID = value; base["OppID"] = value; }
        }

        private string mOppContactID;

        public string OppContactID
        {
            get { return mOppContactID; }
            set { mOppContactID = value; base["OppContactID"] = value; }
        }
        /// <summary>
        /// Stored as decimal, so the weight keeps exact decimal digits rather than a binary
        /// floating-point approximation.
        /// </summary>
        private decimal mfRetablePower;
        /// <summary>
        /// 影响力权重
        /// </summary>
        public decimal fRetablePower
        {
            get { return mfRetablePower; }
            set { mfRetablePower = value; base["fRetablePower"] = value; }
        }
        private int mbcMarkID;

        /// <summary>
        /// 线索标识 0 普通线索 -1 唯一标识线索
        /// </summary>
        public int bcMarkID
        {
            get { return mbcMarkID; }
            set { mbcMarkID = value; base["bcMarkID"] = value; }
        }
       
        private string mcMemo;
        /// <summary>
        /// 备注
        /// </summary>
        public string cMemo
        {
            get { return mcMemo; }
            set { mcMemo = value; base["cMemo"] = value; }
        }


        private string mcCreator;
        /// <summary>
        /// 录入人字段
        /// </summary>
        public string cCreator
        {
            get
            {
                return mcCreator;
            }
            set
            {
                this.mcCreator = value;
                base["cCreator"] = value;
            }
        }

        private string mcRevisor;
        /// <summary>
        /// 修改人字段
        /// </summary>
        public string cRevisor
        {
            get
            {
                return mcRevisor;
            }
            set
            {
                this.mcRevisor = value;
                base["cRevisor"] = value;
            }
        }

        private DateTime mdModifyDate;
        /// <summary>
        /// 修改日期字段
        /// </summary>
        public DateTime dModifyDate
        {
            get
            {
                return mdModifyDate;
            }
            set
            {
                this.mdModifyDate = value;
                base["dModifyDate"] = value;
            }
        }

        /// <summary>
        /// Unlike the string ufts in the opportunity header and reference classes, this one is a
        /// byte array. The setter assigns the array reference without copying it, so later changes
        /// to the array's elements are visible through the getter.
        /// </summary>
        private byte[] mufts;
        /// <summary>
        /// 整数丢失重刷字段
        /// </summary>
        public byte[] ufts
        {
            get { return mufts; }
            set
            {
                mufts = value;
                base["ufts"] = value;
            }
        }


    }
}
