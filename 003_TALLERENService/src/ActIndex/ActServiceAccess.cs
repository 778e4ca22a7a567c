/*
 * Passes act-index operations from the service to the act-index service. One shared instance holds
 * one CIHDActIndex, so all callers go through the same client object.
 */
using TALLEREN.DataModel;
using TALLEREN.IHDASAccess;

namespace TALLEREN.Service.ActIndex
{
    /// <summary>
    /// 活动索引服务访问：把服务写下的活动索引操作交给活动索引服务
    /// </summary>
    public class ActServiceAccess
    {
        private static readonly ActServiceAccess m_clsInstance = new ActServiceAccess();
        private CIHDActIndex m_clsActIndex = new CIHDActIndex();

        /// <summary>
        /// 唯一实例
        /// </summary>
        public static ActServiceAccess Instance
        {
            get { return m_clsInstance; }
        }

        /// <summary>
        /// 写活动索引：交活动索引服务记录这些操作，失败时抛出 CIHDWSException
        /// </summary>
        /// <param name="clsListActIndexTemp">活动索引操作列表</param>
        public void WriteActIndex(IHDActIndexTempList clsListActIndexTemp)
        {
            // The list is passed on unchanged.
            m_clsActIndex.ActOperator(clsListActIndexTemp);
        }
    }
}
