namespace U8Workflow.NORTATIA.Factory
{
    /// <summary>   
    /// 抽象工厂的抽象父类.   
    /// </summary>   
    public abstract class AbstractFactory
    {
        /// <summary>   
        /// 抽象方法，由抽象工厂的子类负责创建具体的适配器   
        /// </summary>   
        public abstract string CreateAdapter(string xml);   

    }
}
