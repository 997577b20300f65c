// Stand-in for the ADODB COM library: lock types.
namespace ADODB
{
    public enum LockTypeEnum { adLockUnspecified = -1, adLockReadOnly = 1, adLockPessimistic = 2, adLockOptimistic = 3, adLockBatchOptimistic = 4 }
}
