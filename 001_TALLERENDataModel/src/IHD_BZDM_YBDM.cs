/*
 * Defines a record that pairs one set of code fields (StrDM, StrMC, StrGG, StrDW) with a second
 * set (StrYBDM, StrYBMC, StrYBDW) for a charge type, plus the collection type used to send many
 * such records. Every property only stores and returns its field. Nothing cross-checks the two
 * sides of the pairing or fills StrOPER and DtOpdate, so callers must set them.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// CollectionDataContract makes the serializer write this type as a repeated sequence of
    /// IHDBZDM_VS_YBDM items rather than as an object with named members.
    /// </summary>
    [CollectionDataContract()]
    public class IHDBZDM_VS_YBDMList : IHDList<IHDBZDM_VS_YBDM>
    {
    }
    [DataContract()]
    public class IHDBZDM_VS_YBDM : IHDBaseInfo
    {
        private string m_strChargeType;

        /// <summary>
        /// Member names are case-sensitive contract names taken from the properties, so renaming a
        /// property such as StrChargeType changes the wire format that every peer sees.
        /// </summary>
        [DataMember]
        public string StrChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        private string m_strDM;

        [DataMember]
        public string StrDM
        {
            get { return m_strDM; }
            set { m_strDM = value; }
        }
        private string m_strMC;

        [DataMember]
        public string StrMC
        {
            get { return m_strMC; }
            set { m_strMC = value; }
        }
        private string m_strGG;

        [DataMember]
        public string StrGG
        {
            get { return m_strGG; }
            set { m_strGG = value; }
        }
        private string m_strDW;

        [DataMember]
        public string StrDW
        {
            get { return m_strDW; }
            set { m_strDW = value; }
        }
        private string m_strYBDM;

        [DataMember]
        public string StrYBDM
        {
            get { return m_strYBDM; }
            set { m_strYBDM = value; }
        }
        private string m_strYBMC;

        [DataMember]
        public string StrYBMC
        {
            get { return m_strYBMC; }
            set { m_strYBMC = value; }
        }
        private string m_strYBDW;

        [DataMember]
        public string StrYBDW
        {
            get { return m_strYBDW; }
            set { m_strYBDW = value; }
        }
        private string m_strMZFL;

        [DataMember]
        public string StrMZFL
        {
            get { return m_strMZFL; }
            set { m_strMZFL = value; }
        }
        private string m_strZYFL;

        [DataMember]
        public string StrZYFL
        {
            get { return m_strZYFL; }
            set { m_strZYFL = value; }
        }
        private string m_strSFYB;

        [DataMember]
        public string StrSFYB
        {
            get { return m_strSFYB; }
            set { m_strSFYB = value; }
        }
        /// <summary>
        /// This value is held as a string, not a number, so any text is accepted, and any
        /// arithmetic on it needs the caller to parse it first.
        /// </summary>
        private string m_strZFBL;

        [DataMember]
        public string StrZFBL
        {
            get { return m_strZFBL; }
            set { m_strZFBL = value; }
        }
        /// <summary>
        /// decimal keeps base-10 values exact, so a price of 0.10 stays 0.10 instead of becoming a
        /// binary approximation, and null means no price was set.
        /// </summary>
        private decimal? m_dYBDJ;

        [DataMember]
        public decimal? dYBDJ
        {
            get { return m_dYBDJ; }
            set { m_dYBDJ = value; }
        }
        private string m_strPYT;

        [DataMember]
        public string StrPYT
        {
            get { return m_strPYT; }
            set { m_strPYT = value; }
        }
        private string m_strOPER;

        [DataMember]
        public string StrOPER
        {
            get { return m_strOPER; }
            set { m_strOPER = value; }
        }
        /// <summary>
        /// Unlike the other members, this is a non-nullable DateTime, so a record that never had it
        /// set carries DateTime.MinValue, and that value is still serialized.
        /// </summary>
        private DateTime m_dtOpdate;

        [DataMember]
        public DateTime DtOpdate
        {
            get { return m_dtOpdate; }
            set { m_dtOpdate = value; }
        }
        private string m_strMemo;

        [DataMember]
        public string StrMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }
    }
}
