/*
 * Defines one detail row as a data contract, holding bed and patient identity, a diagnosis, a rank
 * code and name, a temperature with its type, pulse, breath, free text and a vital-sign time. It
 * also declares three collection contracts: IHDDeliverRankItemList, which IHDDeliverRank uses for
 * its rows, and two lists over IHDRankDict and IHDDeliverRankDict. All members are unchecked
 * get/set pairs, so ranges, units and consistency between fields are left to the code that fills
 * them.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 体温单交款明细表
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute]
    public class IHDDeliverRankItems : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// Same long type as IHDDeliverRankMaster.lSerialNo. Nothing in these classes ties the two
        /// values together, so keeping a row matched to its master is up to the caller.
        /// </summary>
        private Nullable<long> m_lRelatedSerialNo;
        /// <summary>
        /// Item and sub-item numbers are independent nullable ints; no ordering or uniqueness is
        /// enforced among rows.
        /// </summary>
        private Nullable<int> m_nItemNo;
        private Nullable<int> m_nItemSubNo;
        /// <summary>
        /// The bed number as an int sits beside a separate bed label string, and the two are not
        /// kept in sync.
        /// </summary>
        private Nullable<int> m_nBedNo;
        private string m_strBedLable;
        private string m_strPatientID;
        private string m_strName;
        private Nullable<int> m_nVisitID;
        private string m_strDiagnosis;
        private string m_strDeliverRankCode;
        /// <summary>
        /// The temperature is a nullable double while pulse and breath are strings. Any numeric
        /// check on pulse or breath needs parsing first and can fail on non-numeric text.
        /// </summary>
        private Nullable<double> m_dTemperatureValue;
        private Nullable<int> m_nTemperatureType;
        private string m_strPulse;
        private string m_strBreath;
        private string m_strContent;
        /// <summary>
        /// Stored exactly as assigned; no time zone or rounding rule is applied here.
        /// </summary>
        private Nullable<System.DateTime> m_dtVitalTime;
        private string m_strDeliverRankName;

        #endregion

        #region Properties

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<long> lRelatedSerialNo
        {
            set { this.m_lRelatedSerialNo = value; }
            get { return this.m_lRelatedSerialNo; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nItemNo
        {
            set { this.m_nItemNo = value; }
            get { return this.m_nItemNo; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nItemSubNo
        {
            set { this.m_nItemSubNo = value; }
            get { return this.m_nItemSubNo; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nBedNo
        {
            set { this.m_nBedNo = value; }
            get { return this.m_nBedNo; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strBedLable
        {
            set { this.m_strBedLable = value; }
            get { return this.m_strBedLable; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPatientID
        {
            set { this.m_strPatientID = value; }
            get { return this.m_strPatientID; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strName
        {
            set { this.m_strName = value; }
            get { return this.m_strName; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nVisitID
        {
            set { this.m_nVisitID = value; }
            get { return this.m_nVisitID; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDiagnosis
        {
            set { this.m_strDiagnosis = value; }
            get { return this.m_strDiagnosis; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDeliverRankCode
        {
            set { this.m_strDeliverRankCode = value; }
            get { return this.m_strDeliverRankCode; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<double> dTemperatureValue
        {
            set { this.m_dTemperatureValue = value; }
            get { return this.m_dTemperatureValue; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<int> nTemperatureType
        {
            set { this.m_nTemperatureType = value; }
            get { return this.m_nTemperatureType; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strPulse
        {
            set { this.m_strPulse = value; }
            get { return this.m_strPulse; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strBreath
        {
            set { this.m_strBreath = value; }
            get { return this.m_strBreath; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strContent
        {
            set { this.m_strContent = value; }
            get { return this.m_strContent; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public Nullable<System.DateTime> dtVitalTime
        {
            set { this.m_dtVitalTime = value; }
            get { return this.m_dtVitalTime; }
        }

        [System.Runtime.Serialization.DataMemberAttribute]
        public string strDeliverRankName
        {
            set { this.m_strDeliverRankName = value; }
            get { return this.m_strDeliverRankName; }
        }

        #endregion

    }

    /// <summary>
    /// Collection contract over IHDRankDict that adds no members of its own, so its serialized form
    /// is just the sequence of items.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDRankInfoList : IHDList<IHDRankDict>
    { }

    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDDeliverRankInfoList : IHDList<IHDDeliverRankDict>
    { }

    /// <summary>
    /// IHDDeliverRank.clsListDeliverRankItem has this type, which is how detail rows travel
    /// together with their master record.
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDDeliverRankItemList : IHDList<IHDDeliverRankItems>
    { }
}
