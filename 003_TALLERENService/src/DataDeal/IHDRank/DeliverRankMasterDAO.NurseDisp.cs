using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    public partial class DeliverRankMasterDAO
    {
        /// <summary>
        /// 交班主表的一行
        /// </summary>
        internal static IHDDeliverRankMaster ReadDeliverRankMaster(IDictionary r)
        {
            return new IHDDeliverRankMaster
            {
                strRankDiscription = S(r, "rank_discription"),
                lSerialNo = L(r, "serial_no"),
                dtDeliverDate = DT(r, "deliver_date"),
                strRankCode = S(r, "rank_code"),
                strWardCode = S(r, "ward_code"),
                strFirstLevelNurseNum = S(r, "first_level_nurse_num"),
                nSecondLevelNurseNum = N(r, "second_level_nurse_num"),
                strTotalNum = S(r, "total_num"),
                strAdmissionNum = S(r, "admission_num"),
                strDischargeNum = S(r, "discharge_num"),
                strTransferdFromNum = S(r, "transferd_from_num"),
                strTransferdToNum = S(r, "transferd_to_num"),
                strDiedNum = S(r, "died_num"),
                strOperationNum = S(r, "operation_num"),
                strCriticalCondNum = S(r, "critical_cond_num"),
                nSeriousCondNum = N(r, "serious_cond_num"),
                strFirstNurse = S(r, "first_nurse"),
                strSecondNurse = S(r, "second_nurse"),
                strThirdNurse = S(r, "third_nurse"),
                dtFirstDeliverDate = DT(r, "first_deliver_date"),
                dtSecondDeliverDate = DT(r, "second_deliver_date"),
                dtThirdDeliverDate = DT(r, "third_deliver_date"),
                strChargeNurse = S(r, "charge_nurse"),
                nSignIndicator = N(r, "sign_indicator"),
                strChildbirthNum = S(r, "childbirth_num"),
                strSpecialNurseNum = S(r, "special_nurse_num"),
                strOrderOperationNum = S(r, "order_operation_num"),
                strMilitaryNum = S(r, "military_num"),
                strNowTotalNum = S(r, "now_total_num"),
                strSpecialAccount1 = S(r, "special_account1"),
                strSpecialAccount2 = S(r, "special_account2"),
                strSpecialAccount3 = S(r, "special_account3"),
                strSpecialAccount4 = S(r, "special_account4"),
                strSpecialAccount5 = S(r, "special_account5"),
                strSpecialAccount6 = S(r, "special_account6")
            };
        }

        /// <summary>
        /// 保存交班主表：同键的旧行先删去再插入
        /// </summary>
        public int InsertDeliverRankMaster(IHDDeliverRankMaster c)
        {
            Execute(Sql("DELETE FROM deliver_rank_master WHERE serial_no = :serial_no").P("serial_no", c.lSerialNo));
            return Execute(Sql("INSERT INTO deliver_rank_master (rank_discription, serial_no, deliver_date, rank_code, ward_code, first_level_nurse_num, second_level_nurse_num, total_num,"
                + " admission_num, discharge_num, transferd_from_num, transferd_to_num, died_num, operation_num, critical_cond_num, serious_cond_num,"
                + " first_nurse, second_nurse, third_nurse, first_deliver_date, second_deliver_date, third_deliver_date, charge_nurse, sign_indicator,"
                + " childbirth_num, special_nurse_num, order_operation_num, military_num, now_total_num, special_account1, special_account2, special_account3,"
                + " special_account4, special_account5, special_account6)"
                + " VALUES (:rank_discription, :serial_no, :deliver_date, :rank_code, :ward_code, :first_level_nurse_num, :second_level_nurse_num, :total_num,"
                + " :admission_num, :discharge_num, :transferd_from_num, :transferd_to_num, :died_num, :operation_num, :critical_cond_num, :serious_cond_num,"
                + " :first_nurse, :second_nurse, :third_nurse, :first_deliver_date, :second_deliver_date, :third_deliver_date, :charge_nurse, :sign_indicator,"
                + " :childbirth_num, :special_nurse_num, :order_operation_num, :military_num, :now_total_num, :special_account1, :special_account2, :special_account3,"
                + " :special_account4, :special_account5, :special_account6)")
                .P("rank_discription", c.strRankDiscription).P("serial_no", c.lSerialNo).P("deliver_date", c.dtDeliverDate).P("rank_code", c.strRankCode)
                .P("ward_code", c.strWardCode).P("first_level_nurse_num", c.strFirstLevelNurseNum).P("second_level_nurse_num", c.nSecondLevelNurseNum).P("total_num", c.strTotalNum)
                .P("admission_num", c.strAdmissionNum).P("discharge_num", c.strDischargeNum).P("transferd_from_num", c.strTransferdFromNum).P("transferd_to_num", c.strTransferdToNum)
                .P("died_num", c.strDiedNum).P("operation_num", c.strOperationNum).P("critical_cond_num", c.strCriticalCondNum).P("serious_cond_num", c.nSeriousCondNum)
                .P("first_nurse", c.strFirstNurse).P("second_nurse", c.strSecondNurse).P("third_nurse", c.strThirdNurse).P("first_deliver_date", c.dtFirstDeliverDate)
                .P("second_deliver_date", c.dtSecondDeliverDate).P("third_deliver_date", c.dtThirdDeliverDate).P("charge_nurse", c.strChargeNurse).P("sign_indicator", c.nSignIndicator)
                .P("childbirth_num", c.strChildbirthNum).P("special_nurse_num", c.strSpecialNurseNum).P("order_operation_num", c.strOrderOperationNum).P("military_num", c.strMilitaryNum)
                .P("now_total_num", c.strNowTotalNum).P("special_account1", c.strSpecialAccount1).P("special_account2", c.strSpecialAccount2).P("special_account3", c.strSpecialAccount3)
                .P("special_account4", c.strSpecialAccount4).P("special_account5", c.strSpecialAccount5).P("special_account6", c.strSpecialAccount6));
        }

        /// <summary>
        /// 按 serial_no 删交班主表
        /// </summary>
        public int DeleteDeliverRankMaster(long lSerialNo)
        {
            return Execute(Sql("DELETE FROM deliver_rank_master WHERE serial_no = :serial_no").P("serial_no", lSerialNo));
        }
    }
}
