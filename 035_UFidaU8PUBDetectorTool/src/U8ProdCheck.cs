/*
 * Plain holder of five boolean flags, read and written through IsExAppServ, IsExDBServ,
 * IsExClient, IsSetProd and IsSetPatch. Each flag starts false, and the class has no logic of its
 * own: each property just stores and returns its field. Any meaning or change of value comes from
 * the code that sets them.
 */
using Microsoft.Win32;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// Summary description for U8ProdCheck.
	/// </summary>
	public class U8ProdCheck
	{
        /// <summary>
        /// Every flag defaults to false until a caller sets it.
        /// </summary>
        private bool isExAppServ = false;
        private bool isExDBServ = false;
        private bool isExClient = false;
        private bool isSetProd = false;
        private bool isSetPatch = false;//补丁标志位
        public bool IsSetProd
        {
            get
            {
                return isSetProd;
            }
            set
            {
                isSetProd = value;
            }
        }
        public bool IsSetPatch
        {
            get 
            { 
                return isSetPatch; 
            }
            set 
            { 
                isSetPatch = value;
            }
        }
        public bool IsExAppServ
        {
         
            get
            {
                return isExAppServ;
            }
            set
            {
                isExAppServ = value;
            }
        }

        public bool IsExDBServ
        {
            get
            {
                return isExDBServ;
            }
            set
            {
                isExDBServ = value;
            }
        }

        public bool IsExClient
        {
            get
            {
                return isExClient;
            }
            set
            {
                isExClient = value;
            }
        }
	}
}
