/*
 * Describes one code dictionary entry with YBDM code, name, unit and price, several classification
 * strings and a charge type, plus a collection type for sending a whole dictionary. It shares most
 * member names with IHDBZDM_VS_YBDM but adds StrInsu, StrYBJX and StrYBFL and lacks StrDM, StrMC,
 * StrGG, StrDW, StrOPER and DtOpdate. Copying between the two types therefore means mapping the
 * shared members one by one.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [DataContract()]
    public class IHDINSUR_CODE_DICT : IHDBaseInfo
    {
        private string m_strInsu;

        [DataMember]
        public string StrInsu
        {
            get { return m_strInsu; }
            set { m_strInsu = value; }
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
        /// <summary>
        /// decimal? keeps the price exact in base 10, and null means no price rather than zero.
        /// </summary>
        private decimal? m_dYBDJ;

        [DataMember]
        public decimal? dYBDJ
        {
            get { return m_dYBDJ; }
            set { m_dYBDJ = value; }
        }
        private string m_strYBJX;

        [DataMember]
        public string StrYBJX
        {
            get { return m_strYBJX; }
            set { m_strYBJX = value; }
        }
        private string m_strPYT;

        [DataMember]
        public string StrPYT
        {
            get { return m_strPYT; }
            set { m_strPYT = value; }
        }
        /// <summary>
        /// Stored as text, and nothing here parses or range-checks it, so a value like "abc" is
        /// accepted as readily as a number.
        /// </summary>
        private string m_strZFBL;

        [DataMember]
        public string StrZFBL
        {
            get { return m_strZFBL; }
            set { m_strZFBL = value; }
        }
        private string m_strSFYB;

        [DataMember]
        public string StrSFYB
        {
            get { return m_strSFYB; }
            set { m_strSFYB = value; }
        }
        private string m_strChargeType;

        [DataMember]
        public string StrChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        private string m_strYBFL;

        [DataMember]
        public string StrYBFL
        {
            get { return m_strYBFL; }
            set { m_strYBFL = value; }
        }
        private string m_strMemo;

        [DataMember]
        public string StrMemo
        {
            get { return m_strMemo; }
            set { m_strMemo = value; }
        }
    }

    /// <summary>
    /// Marked as a collection contract, so the list serializes as a sequence of entries, each
    /// written by the member rules of IHDINSUR_CODE_DICT.
    /// </summary>
    [CollectionDataContract()]
    public class IHDINSUR_CODE_DICTLIST : IHDList<IHDINSUR_CODE_DICT>
    {
    }
}
