/*
 * Maps one clinic item to one charge item as a data contract. The clinic side is chClinicClass
 * plus strClinicItemCode. The charge side is chChargeItemClass, nChargeItemNo, strChargeItemCode
 * and strChargeItemSpec, with strUnits and nAmount giving the quantity. Nothing here stops two
 * rows from sharing the same clinic key or removes duplicates.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 摘要：临床项目与收费的对照关系字典
    /// </summary>
    [DataContract]
    public class IHDRISClinicVSCharge : IHDBaseInfo
    {
        #region 公共字段
        #region 私有成员
        /// <summary>
        /// Both class codes are single nullable chars, unlike the enum used for the charge class in
        /// IHDRISCurrentPrice, so matching the two needs a conversion.
        /// </summary>
        private char? m_chClinicClass;
        [DataMember]
        public char? chClinicClass
        {
            get { return m_chClinicClass; }
            set { m_chClinicClass = value; }
        }
        private string m_strClinicItemCode;
        [DataMember]
        public string strClinicItemCode
        {
            get { return m_strClinicItemCode; }
            set { m_strClinicItemCode = value; }
        }
        private char? m_chChargeItemClass;
        [DataMember]
        public char? chChargeItemClass
        {
            get { return m_chChargeItemClass; }
            set { m_chChargeItemClass = value; }
        }
        private int? m_nChargeItemNo;
        [DataMember]
        public int? nChargeItemNo
        {
            get { return m_nChargeItemNo; }
            set { m_nChargeItemNo = value; }
        }
        private string m_strChargeItemCode;
        [DataMember]
        public string strChargeItemCode
        {
            get { return m_strChargeItemCode; }
            set { m_strChargeItemCode = value; }
        }
        private string m_strChargeItemSpec;
        [DataMember]
        public string strChargeItemSpec
        {
            get { return m_strChargeItemSpec; }
            set { m_strChargeItemSpec = value; }
        }
        private string m_strUnits;
        [DataMember]
        public string strUnits
        {
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }
        /// <summary>
        /// An int?, so only whole quantities fit, unlike the double amount in IHDInpBillZfblQuyL.
        /// </summary>
        private int? m_nAmount;
        [DataMember]
        public int? nAmount
        {
            get { return m_nAmount; }
            set { m_nAmount = value; }
        }
        #endregion
        #endregion
    }
}
