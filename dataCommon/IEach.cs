namespace dataCommon
{
    /// <summary>
    /// 遍历器
    /// </summary>
    public abstract class IEach
    {
        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="type"></param>
        /// <param name="pData"></param>
        public abstract void Do(uint type, IBaseData pData);

    }
}
