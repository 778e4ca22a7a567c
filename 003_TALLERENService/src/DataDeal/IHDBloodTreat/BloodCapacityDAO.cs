/*
 * Reads and writes rows of blood_capacity, each keyed by an apply number plus a match sub-number.
 * BindBloodCapacity supplies all seven values to both the insert and the update used by the merge.
 * The read maps SELECT * rows onto the same seven fields, and deletes work on every row of one
 * apply number.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    /// <summary>
    /// BloodCapacityDAO：数据访问
    /// </summary>
    public class BloodCapacityDAO : DAOBase
    {
        public BloodCapacityDAO(ISession session) : base(session) { }

        /// <summary>
        /// 申请单的血型情况，按配血子号排序
        /// </summary>
        public int GetPatBloodCapacity(string strApplyNum, ref IHDPatBloodCapacityList clsList)
        {
            // SELECT * is mapped by column name, so only the seven columns read below reach the
            // object. blood_using_state goes through ReadEnum into IHDEnumBloodUsingState.
            return Fill(clsList, Sql("SELECT * FROM blood_capacity WHERE apply_num = :apply_num ORDER BY match_sub_num")
                .SetParam("apply_num", strApplyNum), clsRow =>
            {
                IHDPatBloodCapacity clsPatBloodCapacity = new IHDPatBloodCapacity();
                clsPatBloodCapacity.strApplyNum = ReadString(clsRow, "apply_num");
                clsPatBloodCapacity.strMatchSubNum = ReadString(clsRow, "match_sub_num");
                clsPatBloodCapacity.eBloodUsingState = ReadEnum<IHDEnumBloodUsingState>(clsRow, "blood_using_state");
                clsPatBloodCapacity.dtTransDate = ReadDateTime(clsRow, "trans_date");
                clsPatBloodCapacity.dTransCapacity = ReadDouble(clsRow, "trans_capacity");
                clsPatBloodCapacity.strBloodType = ReadString(clsRow, "blood_type");
                clsPatBloodCapacity.strOperator = ReadString(clsRow, "operator");
                return clsPatBloodCapacity;
            });
        }

        /// <summary>
        /// 插入一条血型情况
        /// </summary>
        public int InsertPatBloodCapacity(IHDPatBloodCapacity clsPatBloodCapacity)
        {
            return Execute(BindBloodCapacity(Sql("INSERT INTO blood_capacity (apply_num, match_sub_num, blood_using_state, trans_date,"
                + " trans_capacity, blood_type, operator) VALUES (:apply_num, :match_sub_num, :blood_using_state, :trans_date, :trans_capacity,"
                + " :blood_type, :operator)"), clsPatBloodCapacity));
        }

        /// <summary>
        /// 合并一条血型情况：按申请单编号、配血子号改写，没有则插入
        /// </summary>
        public int MergePatBloodCapacity(IHDPatBloodCapacity clsPatBloodCapacity)
        {
            // The update runs first, and the insert runs only when the update's count is zero. An
            // existing (apply_num, match_sub_num) row gives back 1 with no insert. A missing one
            // gives 0 and falls through to InsertPatBloodCapacity, whose result is returned
            // instead.
            int nCount = Execute(BindBloodCapacity(Sql("UPDATE blood_capacity SET blood_using_state = :blood_using_state, trans_date = :trans_date,"
                + " trans_capacity = :trans_capacity, blood_type = :blood_type, operator = :operator"
                + " WHERE apply_num = :apply_num AND match_sub_num = :match_sub_num"), clsPatBloodCapacity));
            return nCount > 0 ? nCount : InsertPatBloodCapacity(clsPatBloodCapacity);
        }

        /// <summary>
        /// 删除申请单的全部血型情况
        /// </summary>
        public int DeletePatBloodCapacity(string strApplyNum)
        {
            // Removes every sub-number row of the apply number at once; the match_sub_num value
            // plays no part.
            return Execute(Sql("DELETE FROM blood_capacity WHERE apply_num = :apply_num").SetParam("apply_num", strApplyNum));
        }

        /// <summary>
        /// Both the INSERT and the merge's UPDATE use all seven names, so a new column needs a
        /// SetParam here and a place in both statements.
        /// </summary>
        private static ISQLQuery BindBloodCapacity(ISQLQuery clsQuery, IHDPatBloodCapacity clsPatBloodCapacity)
        {
            return clsQuery.SetParam("apply_num", clsPatBloodCapacity.strApplyNum).SetParam("match_sub_num", clsPatBloodCapacity.strMatchSubNum).SetParam("blood_using_state", clsPatBloodCapacity.eBloodUsingState)
                .SetParam("trans_date", clsPatBloodCapacity.dtTransDate).SetParam("trans_capacity", clsPatBloodCapacity.dTransCapacity).SetParam("blood_type", clsPatBloodCapacity.strBloodType).SetParam("operator", clsPatBloodCapacity.strOperator);
        }
    }
}
