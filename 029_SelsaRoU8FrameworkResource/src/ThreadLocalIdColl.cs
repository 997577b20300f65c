/*
 * Holds a lock object and a Hashtable as public fields, both left null by the constructor.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace SelsaRo.U8.Framework.Resource
{
    [ComVisible(false)]
    public class ThreadLocalIdColl
    {   
        public object threadLocalIdCollLock;
        public Hashtable threadLocalIDTable;

        public ThreadLocalIdColl()
        {
        }
    }
}
