/*
 * Holds a public int-keyed dictionary of byte arrays, left null, and a 1024-byte array allocated
 * for each instance.
 */
using System.Collections.Generic;

namespace dataCommon
{
    /// <summary>
    /// 测试类
    /// </summary>
    public class testClass
    {
        public Dictionary<int, byte[]> dicA;
        public byte[] b = new byte[1024];
    }
}
