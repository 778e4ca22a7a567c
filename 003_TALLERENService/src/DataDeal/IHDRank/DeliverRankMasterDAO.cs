/*
 * Reads and writes deliver_rank_master, one handover header per serial_no. ReadDeliverRankMaster
 * maps a result row to IHDDeliverRankMaster, and IHDRankDAO uses it when listing handovers. Saving
 * replaces any header with the same serial_no by running a delete and then an insert. No method
 * here touches the detail lines in deliver_rank_items, which are linked by related_serial_no.
 * Removing or replacing a header therefore leaves its lines as they are, and only
 * DeliverRankItemsDAO deletes them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDRank
{
    /// <summary>
    /// DeliverRankMasterDAO：数据访问
    /// </summary>
    public class DeliverRankMasterDAO : DAOBase
    {
        public DeliverRankMasterDAO(ISession session) : base(session) { }

        /// <summary>
        /// 交班主表的一行
        /// </summary>
        internal static IHDDeliverRankMaster ReadDeliverRankMaster(IDictionary clsRow)
        {
            // The keys must match the table's column names as spelled, such as rank_discription,
            // transferd_from_num and transferd_to_num. Each reader must suit its property's type:
            // second_level_nurse_num, serious_cond_num and sign_indicator are read as int, while
            // the other counts are read as strings.
            return new IHDDeliverRankMaster
            {
                strRankDiscription = ReadString(clsRow, "rank_discription"),
                lSerialNo = ReadLong(clsRow, "serial_no"),
                dtDeliverDate = ReadDateTime(clsRow, "deliver_date"),
                strRankCode = ReadString(clsRow, "rank_code"),
                strWardCode = ReadString(clsRow, "ward_code"),
                strFirstLevelNurseNum = ReadString(clsRow, "first_level_nurse_num"),
                nSecondLevelNurseNum = ReadInt(clsRow, "second_level_nurse_num"),
                strTotalNum = ReadString(clsRow, "total_num"),
                strAdmissionNum = ReadString(clsRow, "admission_num"),
                strDischargeNum = ReadString(clsRow, "discharge_num"),
                strTransferdFromNum = ReadString(clsRow, "transferd_from_num"),
                strTransferdToNum = ReadString(clsRow, "transferd_to_num"),
                strDiedNum = ReadString(clsRow, "died_num"),
                strOperationNum = ReadString(clsRow, "operation_num"),
                strCriticalCondNum = ReadString(clsRow, "critical_cond_num"),
                nSeriousCondNum = ReadInt(clsRow, "serious_cond_num"),
                strFirstNurse = ReadString(clsRow, "first_nurse"),
                strSecondNurse = ReadString(clsRow, "second_nurse"),
                strThirdNurse = ReadString(clsRow, "third_nurse"),
                dtFirstDeliverDate = ReadDateTime(clsRow, "first_deliver_date"),
                dtSecondDeliverDate = ReadDateTime(clsRow, "second_deliver_date"),
                dtThirdDeliverDate = ReadDateTime(clsRow, "third_deliver_date"),
                strChargeNurse = ReadString(clsRow, "charge_nurse"),
                nSignIndicator = ReadInt(clsRow, "sign_indicator"),
                strChildbirthNum = ReadString(clsRow, "childbirth_num"),
                strSpecialNurseNum = ReadString(clsRow, "special_nurse_num"),
                strOrderOperationNum = ReadString(clsRow, "order_operation_num"),
                strMilitaryNum = ReadString(clsRow, "military_num"),
                strNowTotalNum = ReadString(clsRow, "now_total_num"),
                strSpecialAccount1 = ReadString(clsRow, "special_account1"),
                strSpecialAccount2 = ReadString(clsRow, "special_account2"),
                strSpecialAccount3 = ReadString(clsRow, "special_account3"),
                strSpecialAccount4 = ReadString(clsRow, "special_account4"),
                strSpecialAccount5 = ReadString(clsRow, "special_account5"),
                strSpecialAccount6 = ReadString(clsRow, "special_account6")
            };
        }

        /// <summary>
        /// 保存交班主表：同键的旧行先删去再插入
        /// </summary>
        public int InsertDeliverRankMaster(IHDDeliverRankMaster clsDeliverRankMaster)
        {
            // Deleting first makes the save an upsert on serial_no, so saving the same header
            // twice leaves one row. The delete's result is dropped and only the insert's result is
            // returned, so a replacement and a first save report alike.
            Execute(Sql("DELETE FROM deliver_rank_master WHERE serial_no = :serial_no").SetParam("serial_no", clsDeliverRankMaster.lSerialNo));
            // Both statements run on the same session. If the insert fails after the delete has
            // run, whether the old row comes back depends on the caller's transaction. Parameters
            // are bound by name, so every :name here needs its SetParam, in any order.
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
                .SetParam("rank_discription", clsDeliverRankMaster.strRankDiscription).SetParam("serial_no", clsDeliverRankMaster.lSerialNo).SetParam("deliver_date", clsDeliverRankMaster.dtDeliverDate).SetParam("rank_code", clsDeliverRankMaster.strRankCode)
                .SetParam("ward_code", clsDeliverRankMaster.strWardCode).SetParam("first_level_nurse_num", clsDeliverRankMaster.strFirstLevelNurseNum).SetParam("second_level_nurse_num", clsDeliverRankMaster.nSecondLevelNurseNum).SetParam("total_num", clsDeliverRankMaster.strTotalNum)
                .SetParam("admission_num", clsDeliverRankMaster.strAdmissionNum).SetParam("discharge_num", clsDeliverRankMaster.strDischargeNum).SetParam("transferd_from_num", clsDeliverRankMaster.strTransferdFromNum).SetParam("transferd_to_num", clsDeliverRankMaster.strTransferdToNum)
                .SetParam("died_num", clsDeliverRankMaster.strDiedNum).SetParam("operation_num", clsDeliverRankMaster.strOperationNum).SetParam("critical_cond_num", clsDeliverRankMaster.strCriticalCondNum).SetParam("serious_cond_num", clsDeliverRankMaster.nSeriousCondNum)
                .SetParam("first_nurse", clsDeliverRankMaster.strFirstNurse).SetParam("second_nurse", clsDeliverRankMaster.strSecondNurse).SetParam("third_nurse", clsDeliverRankMaster.strThirdNurse).SetParam("first_deliver_date", clsDeliverRankMaster.dtFirstDeliverDate)
                .SetParam("second_deliver_date", clsDeliverRankMaster.dtSecondDeliverDate).SetParam("third_deliver_date", clsDeliverRankMaster.dtThirdDeliverDate).SetParam("charge_nurse", clsDeliverRankMaster.strChargeNurse).SetParam("sign_indicator", clsDeliverRankMaster.nSignIndicator)
                .SetParam("childbirth_num", clsDeliverRankMaster.strChildbirthNum).SetParam("special_nurse_num", clsDeliverRankMaster.strSpecialNurseNum).SetParam("order_operation_num", clsDeliverRankMaster.strOrderOperationNum).SetParam("military_num", clsDeliverRankMaster.strMilitaryNum)
                .SetParam("now_total_num", clsDeliverRankMaster.strNowTotalNum).SetParam("special_account1", clsDeliverRankMaster.strSpecialAccount1).SetParam("special_account2", clsDeliverRankMaster.strSpecialAccount2).SetParam("special_account3", clsDeliverRankMaster.strSpecialAccount3)
                .SetParam("special_account4", clsDeliverRankMaster.strSpecialAccount4).SetParam("special_account5", clsDeliverRankMaster.strSpecialAccount5).SetParam("special_account6", clsDeliverRankMaster.strSpecialAccount6));
        }

        /// <summary>
        /// 按 serial_no 删交班主表
        /// </summary>
        public int DeleteDeliverRankMaster(long lSerialNo)
        {
            // Only the header is deleted. Lines in deliver_rank_items with this related_serial_no
            // stay until DeleteDeliverRankItems is called for it.
            return Execute(Sql("DELETE FROM deliver_rank_master WHERE serial_no = :serial_no").SetParam("serial_no", lSerialNo));
        }
    }
}
