using System.Collections;

namespace SELSARO.SYDAFEN.Common.Util
{
    /// <summary>
    /// 自定义计算函数集合，请实现该接口
    /// <example>
    /// <code>
    /// //新建一个集合
    /// UserFuncCollection u = new UserFuncCollection();
    /// //数据驱动(用数据库查找的公式)
    /// 查询公式并计算完毕，将公式集合传入计算代理
    /// calc.UserFuncs = u;
    /// </code>
    /// </example>
    /// </summary>
    public class UserFuncCollection : CollectionBase
    {
        /// <summary> 自定义计算函数集合的构造器 </summary>
        public UserFuncCollection()
        {

        }

        /// <summary> 返回的自定义函数接口 </summary>
        public IUserFunc this[int index]
        {
            get
            {
                return (IUserFunc)base.List[index];
            }
            set
            {
                base.List[index] = value;
            }
        }

        /// <summary> 向自定义函数集合中添加自定义函数接口 </summary>
        public int Add(IUserFunc value)
        {
            return base.List.Add(value);
        }

        /// <summary> 判断自定义函数集合中是否包含自定义函数实例 </summary>
        public bool Contains(IUserFunc value)
        {
            return base.List.Contains(value);
        }

        /// <summary> 自定义函数集合中返回自定义函数实例的序号 </summary>
        public int IndexOf(IUserFunc value)
        {
            return base.List.IndexOf(value);
        }

        /// <summary> 向自定义函数集合中插入编号如下的自定义函数实例 </summary>
        public void Insert(int index, IUserFunc value)
        {
            base.List.Insert(index, value);
        }

        /// <summary> 从自定义函数集合中删除自定义函数实例 </summary>
        public void Remove(IUserFunc value)
        {
            base.List.Remove(value);
        }
    }

}
