/*
 * Holds one person as a serializable set of properties: department, credit and offer terms, and
 * contact details. The key, timestamp and new-row test come from DataObject.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.CRM.DO.Person
{
    /// <summary>The persisted form of the CRM's Person (the fields of its view, PersonViewData).</summary>
    [Serializable]
    public class PersonData : DataObject
    {
        public string cDepName { get; set; }
        public string cPersonCode { get; set; }
        public string cPersonName { get; set; }
        public string cDepCode { get; set; }
        public string cPersonProp { get; set; }
        /// <summary>
        /// Credit and offer values are double, and iCreDate is an int that reads 0 when unset.
        /// </summary>
        public double fCreditQuantity { get; set; }
        public int iCreDate { get; set; }
        public string cCreGrade { get; set; }
        public double iLowRate { get; set; }
        public string cOfferGrade { get; set; }
        public double iOfferRate { get; set; }
        /// <summary>
        /// pubufts is its own byte array, separate from the inherited ufts.
        /// </summary>
        public byte[] pubufts { get; set; }
        public string cPersonEmail { get; set; }
        public string cPersonPhone { get; set; }
        public string cUserId { get; set; }
    }
}
