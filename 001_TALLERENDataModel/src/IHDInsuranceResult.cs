/*
 * Holds the outcome of an insurance lookup for one item: its insurance code and name, fee grade,
 * fee ratio, a memo and any other message. All are strings stored as set.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDInsuranceResult : IHDBaseInfo
    {
        private string m_InsureCode;
        /// <summary>
        /// 医保编码
        /// </summary>
        [DataMember]
        public string strInsureCode
        {
            get { return m_InsureCode; }
            set { m_InsureCode = value; }
        }

        private string m_InsureName;
        /// <summary>
        /// 医保名称
        /// </summary>
        [DataMember]
        public string strInsureName
        {
            get { return m_InsureName; }
            set { m_InsureName = value; }
        }

        private string m_FeeGrade;
        /// <summary>
        /// 费用等级
        /// </summary>
        [DataMember]
        public string strFeeGrade
        {
            get { return m_FeeGrade; }
            set { m_FeeGrade = value; }
        }

        /// <summary>
        /// A code string, not a numeric ratio, so no percentage is parsed from it. Values outside
        /// the three listed codes are not rejected.
        /// </summary>
        private string m_FeeRatio;
        /// <summary>
        /// 费用比例 “1”: 完全自负“2”: 自付比例“3”: 全额自负
        /// </summary>
        [DataMember]
        public string strFeeRatio
        {
            get { return m_FeeRatio; }
            set { m_FeeRatio = value; }
        }

        private string m_Memo;
        /// <summary>
        /// 备注信息 自负 分段描述
        /// </summary>
        [DataMember]
        public string strMemo
        {
            get { return m_Memo; }
            set { m_Memo = value; }
        }

        /// <summary>
        /// Kept separate from strMemo; each is an independent string and either may be null.
        /// </summary>
        private string m_MsgInfo;
        /// <summary>
        /// 其他提示信息
        /// </summary>
         [DataMember]
        public string strMsgInfo
        {
            get { return m_MsgInfo; }
            set { m_MsgInfo = value; }
        }
        
    }
}
