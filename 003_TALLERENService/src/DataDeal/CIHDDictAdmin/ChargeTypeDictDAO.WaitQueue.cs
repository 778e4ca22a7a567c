using System;

namespace DataDeal.CIHDDictAdmin
{
    public partial class ChargeTypeDictDAO
    {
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
            if (objValue == null)
            {
                return 0;
            }
            nChargeTypeCode = Convert.ToInt32(objValue);
            return 1;
        }
    }
}
