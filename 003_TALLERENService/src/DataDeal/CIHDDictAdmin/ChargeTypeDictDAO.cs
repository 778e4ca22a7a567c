/*
 * Queries on charge_type_dict plus one sequence fetch. The single-value methods report through
 * their int return and write the answer to a ref argument, which keeps its old value when nothing
 * is found.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// ChargeTypeDictDAO：数据访问
    /// </summary>
    public class ChargeTypeDictDAO : DAOBase
    {
        public ChargeTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 费别字典，按序号排序
        /// </summary>
        public int GetChargeTypeList(ref IHDChargeTypeList clsListChargeType)
        {
            // Rows that share a serial_no come out in charge_type_code order.
            return Fill(clsListChargeType, Sql("SELECT serial_no, charge_type_code, charge_type_name, charge_price_indicator FROM charge_type_dict ORDER BY serial_no, charge_type_code"), clsRow =>
            {
                LANNEVELChargeType cls = new LANNEVELChargeType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                cls.strChargeTypeCode = ReadString(clsRow, "charge_type_code");
                cls.strChargeTypeName = ReadString(clsRow, "charge_type_name");
                cls.nChargePriceIndicator = ReadInt(clsRow, "charge_price_indicator");
                return cls;
            });
        }

        /// <summary>
        /// 费别的医保对码类型
        /// </summary>
        public int GetCheckDrug(string strChargeType, ref char chMedType)
        {
            // The match is on charge_type_name, so strChargeType must hold the name. The return is
            // the row count; if several rows match, the first one returned supplies med_type.
            IList<IDictionary> list = Select(Sql("SELECT med_type FROM charge_type_dict WHERE charge_type_name = :name").SetParam("name", strChargeType));
            char? chValue = list.Count > 0 ? ReadChar(list[0], "med_type") : null;
            // With no row, or a null med_type, chMedType keeps the caller's value. For example,
            // one row with a null med_type returns 1 yet changes nothing.
            if (chValue != null)
            {
                chMedType = chValue.Value;
            }
            return list.Count;
        }

        /// <summary>
        /// 新就诊号（序列 visit_no_seq）
        /// </summary>
        public int FetchVisitNo(ref int nVisitNo)
        {
            nVisitNo = (int)NextVal("visit_no_seq");
            return 1;
        }

        /// <summary>
        /// 费别名称对应的费别代码
        /// </summary>
        public int GetChargeTypeByName(string strChargeTypeName, ref int nChargeTypeCode)
        {
            object objValue = Scalar(Sql("SELECT charge_type_code FROM charge_type_dict WHERE charge_type_name = :name").SetParam("name", strChargeTypeName));
            // A null from Scalar returns 0 and leaves nChargeTypeCode as the caller set it.
            if (objValue == null)
            {
                return 0;
            }
            nChargeTypeCode = Convert.ToInt32(objValue);
            return 1;
        }
    }
}
