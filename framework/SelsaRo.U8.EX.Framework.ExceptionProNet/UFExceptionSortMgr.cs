using System.Collections;

namespace SelsaRo.U8.EX.Framework.ExceptionProNet
{
    /// <summary>Collects errors by the row they are about and gives them as one business exception, ordered by row.</summary>
    public class UFExceptionSortMgr
    {
        private readonly SortedList rows = new SortedList();

        public void AddException(int row, UFException error)
        {
            ArrayList list = rows[row] as ArrayList;
            if (list == null)
            {
                list = new ArrayList();
                rows[row] = list;
            }
            list.Add(error);
        }

        public UFBizException Sort()
        {
            UFBizException result = new UFBizException();
            foreach (ArrayList list in rows.Values)
            {
                foreach (UFException error in list)
                {
                    result.Errors.Add(error.ResID, error);
                }
            }
            return result;
        }
    }
}
