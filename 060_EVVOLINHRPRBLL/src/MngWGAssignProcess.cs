/*
 * Sets up the process business object: the constructor puts a DAWGAssignProcess in the inherited
 * _daSrv, and DASrv reads it back as a DAWGAssign.
 */
using System.Runtime.InteropServices;

using EVVOLIN.HR.PR.Model;
using EVVOLIN.HR.PR.DAL;
using EVVOLIN.HR.PR.MultiLan;

namespace EVVOLIN.HR.PR.BLL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
	public class MngWGAssignProcess: SetPRBaseClass
	{

		public MngWGAssignProcess()
		{
           _daSrv = new DAWGAssignProcess();
		}

        //取得组建对象，以此控制业务逻辑
        private DAWGAssign DASrv
        {
            get
            {
                return (DAWGAssign)_daSrv;
            }
        }

		
	}
}
