namespace DataDeal
{
    /// <summary>
    /// Rules 基类：持有 DAO 与 Validate；Rules 方法先校验参数再交给 DAO，返回查到或改动的行数
    /// </summary>
    public class RulesBase<TDAO, TValidate> where TDAO : DAOBase where TValidate : ValidateBase, new()
    {
        protected TDAO m_clsDAO;
        protected TValidate m_clsValidate = new TValidate();

        public RulesBase(TDAO clsDAO)
        {
            m_clsDAO = clsDAO;
        }

        /// <summary>
        /// 设定校验对象
        /// </summary>
        public void SetValidate(TValidate clsValidate)
        {
            m_clsValidate = clsValidate;
        }
    }
}
