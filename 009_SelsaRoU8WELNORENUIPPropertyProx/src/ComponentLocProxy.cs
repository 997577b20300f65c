/*
 * Exposes a component location's SortSeq and Loc as text for UI binding. Getters show a null field
 * as an empty string, and setters turn empty text back into a null field. AppendStandardXmlData
 * writes both values under the caller's prefix, followed by an unprefixed empty editprop entry.
 */
using System;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;

namespace SelsaRo.U8.WELNOREN.UIP.PropertyProxy
{
    public class ComponentLocProxy : PropertyProxyBase
    {
        ComponentLoc __loc;
        
        public ComponentLocProxy(ComponentLoc aLoc)
        {
            __loc = aLoc;
        }

        #region ctrls
        public string SortSeq
        {
            get 
            {
                // The null check comes before the read, so an unset SortSeq shows as "" instead of
                // a number.
                if (!__loc.IsPropertyNull("SortSeq"))
                    return __loc.SortSeq.ToString();
                return string.Empty;
            }
            set 
            {
                // A null value throws NullReferenceException here. Only the exact empty string
                // clears the field.
                if(value.Equals(""))
                {
                    __loc.SetPropertyNull("SortSeq");
                    return;
                }
                // Text that is not empty is parsed to an int by DataConvertor. For example, "3"
                // stores 3, and the getter then returns "3".
                __loc.SortSeq = DataConvertor.ToInt32(value); 
            }
        }
        public string Loc
        {
            get 
            {
                if (!__loc.IsPropertyNull("Loc"))
                    return __loc.Loc;
                return string.Empty;
            }
            set
            {
                // Same rule as SortSeq: empty text clears Loc to null, and any other text is
                // stored as given.
                if (value.Equals(""))
                {
                    __loc.SetPropertyNull("Loc");
                    return;
                }           
                __loc.Loc = value; 
            }
        }
        #endregion

         #region 输出方法
        public static void AppendStandardXmlData(ComponentLoc aCmpLoc, DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            new ComponentLocProxy(aCmpLoc).AppendStandardXmlData(aXmlCreator, aPropertyPrefix);
        }

        public override void AppendStandardXmlData(DPObject.XmlDataCreator aXmlCreator, string aPropertyPrefix)
        {
            aXmlCreator.AddData(aPropertyPrefix + "SortSeq", SortSeq);
            aXmlCreator.AddData(aPropertyPrefix + "Loc", Loc);
            // editprop has no prefix, so header and detail output share the same key.
            aXmlCreator.AddData("editprop", "");
        }
        #endregion


        public override bool SameTargetInstance(object aTarget)
        {
            return __loc == aTarget;
        }
        public override object ID
        {
            // The proxy's identity is the location's LocationId.
            get { return __loc.LocationId; }
        }
    }
}
