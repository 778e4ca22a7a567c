using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDBloodTreat
{
    public partial class BloodCapacityDAO
    {
        /// <summary>
        /// 申请单的血型情况，按配血子号排序
        /// </summary>
        public int GetPatBloodCapacity(string strApplyNum, ref IHDPatBloodCapacityList clsList)
        {
            return Fill(clsList, Sql("SELECT * FROM blood_capacity WHERE apply_num = :apply_num ORDER BY match_sub_num")
                .P("apply_num", strApplyNum), r =>
            {
                IHDPatBloodCapacity c = new IHDPatBloodCapacity();
                c.strApplyNum = S(r, "apply_num");
                c.strMatchSubNum = S(r, "match_sub_num");
                c.eBloodUsingState = E<IHDEnumBloodUsingState>(r, "blood_using_state");
                c.dtTransDate = DT(r, "trans_date");
                c.dTransCapacity = D(r, "trans_capacity");
                c.strBloodType = S(r, "blood_type");
                c.strOperator = S(r, "operator");
                return c;
            });
        }

        /// <summary>
        /// 插入一条血型情况
        /// </summary>
        public int InsertPatBloodCapacity(IHDPatBloodCapacity c)
        {
            return Execute(BindBloodCapacity(Sql("INSERT INTO blood_capacity (apply_num, match_sub_num, blood_using_state, trans_date,"
                + " trans_capacity, blood_type, operator) VALUES (:apply_num, :match_sub_num, :blood_using_state, :trans_date, :trans_capacity,"
                + " :blood_type, :operator)"), c));
        }

        /// <summary>
        /// 合并一条血型情况：按申请单编号、配血子号改写，没有则插入
        /// </summary>
        public int MergePatBloodCapacity(IHDPatBloodCapacity c)
        {
            int n = Execute(BindBloodCapacity(Sql("UPDATE blood_capacity SET blood_using_state = :blood_using_state, trans_date = :trans_date,"
                + " trans_capacity = :trans_capacity, blood_type = :blood_type, operator = :operator"
                + " WHERE apply_num = :apply_num AND match_sub_num = :match_sub_num"), c));
            return n > 0 ? n : InsertPatBloodCapacity(c);
        }

        /// <summary>
        /// 删除申请单的全部血型情况
        /// </summary>
        public int DeletePatBloodCapacity(string strApplyNum)
        {
            return Execute(Sql("DELETE FROM blood_capacity WHERE apply_num = :apply_num").P("apply_num", strApplyNum));
        }

        private static ISQLQuery BindBloodCapacity(ISQLQuery q, IHDPatBloodCapacity c)
        {
            return q.P("apply_num", c.strApplyNum).P("match_sub_num", c.strMatchSubNum).P("blood_using_state", c.eBloodUsingState)
                .P("trans_date", c.dtTransDate).P("trans_capacity", c.dTransCapacity).P("blood_type", c.strBloodType).P("operator", c.strOperator);
        }
    }
}
