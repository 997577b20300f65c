/*
 * Adds to Attendee a flag saying whether the evaluated party is a department, exposed to COM
 * clients.
 */
using System.Runtime.InteropServices;

namespace SelsaRo.U8.HR.Performance.BL
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Quizzee : Attendee
    {
        private bool _IsDepartment;

        public bool IsDepartment
        {
            get { return _IsDepartment; }
            set { _IsDepartment = value; }
        }

    }
}
