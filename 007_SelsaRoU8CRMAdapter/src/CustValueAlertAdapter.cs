/*
 * Exposes one COM-callable operation that forwards a user token to a new CusValueBF's
 * BeginPyramidCalcu and returns its result, reporting any exception as false.
 */
using System;
using SelsaRo.U8.CRM.BF.CusValue;

namespace SelsaRo.U8.CRM.Adapter
{
    public interface ICustValueAlertAdapter
    {
        bool BeginPyramidCalcu(string userToken);
    }
    /// <summary>
    /// No class interface is generated, so COM clients reach the method through
    /// ICustValueAlertAdapter; the GUID fixes the class ID.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(
           System.Runtime.InteropServices.ClassInterfaceType.None),
    System.Runtime.InteropServices.GuidAttribute("1FC50158-C62F-4828-965B-A5F2B1E0DA56")]
    public class CustValueAlertAdapter : ICustValueAlertAdapter
    {
        public CustValueAlertAdapter()
        { }

        public bool BeginPyramidCalcu(string userToken)
        {
            try
            {
                CusValueBF bf = new CusValueBF();
                return bf.BeginPyramidCalcu(userToken);
            }
            catch (Exception)
            {
                // Callers cannot tell a thrown exception from a false result.
                return false;
            }

        }
    }
}
