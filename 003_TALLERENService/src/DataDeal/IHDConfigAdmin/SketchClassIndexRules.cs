/*
 * Passes reads of the sketch class index straight to the DAO with no checks, and requires the
 * content through CheckRequired before saving it. Both methods return the DAO's count.
 */
namespace DataDeal.IHDConfigAdmin
{
    /// <summary>
    /// SketchClassIndexRules：业务规则，校验参数后交给 DAO，返回查到或改动的行数
    /// </summary>
    public class SketchClassIndexRules : RulesBase<SketchClassIndexDAO, SketchClassIndexValidate>
    {
        public SketchClassIndexRules(SketchClassIndexDAO clsDAO) : base(clsDAO) { }

        /// <summary>
        /// 简图分类索引
        /// </summary>
        public int GetSketchClassIndex(ref byte[] content)
        {
            return m_clsDAO.GetSketchClassIndex(ref content);
        }

        /// <summary>
        /// 保存简图分类索引，内容必填
        /// </summary>
        public int UpdateSketchClassIndex(byte[] content)
        {
            m_clsValidate.CheckRequired(content, "content");
            return m_clsDAO.UpdateSketchClassIndex(content);
        }
    }
}
