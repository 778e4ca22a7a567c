using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatMasterIndexRules
    {
        /// <summary>
        /// 由 DAOBase 形式的 DAO 建立
        /// </summary>
        public PatMasterIndexRules(DAOBase clsDAO) : base((PatMasterIndexDAO)clsDAO) { }

    }
}
