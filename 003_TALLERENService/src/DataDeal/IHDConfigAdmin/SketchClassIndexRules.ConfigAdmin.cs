namespace DataDeal.IHDConfigAdmin
{
    public partial class SketchClassIndexRules
    {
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
