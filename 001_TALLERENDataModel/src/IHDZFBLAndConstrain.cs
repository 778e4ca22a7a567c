/*
 * Groups four nullable flags, a message string and a list of type IHDBZDMVSYBDMList into one data
 * contract, with no logic beyond storing each value.
 */
using System.Runtime.Serialization;
namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDZFBLAndConstrain
    {
        [DataMember]
        public bool? bCheckDrug
        {
            get { return m_bCheckDrug; }
            set { m_bCheckDrug = value; }
        }
        [DataMember]
        public IHDBZDMVSYBDMList clsListHospToMI
        {
            get { return m_clsListHospToMI; }
            set { m_clsListHospToMI = value; }
        }
        [DataMember]
        public bool? bYBApply
        {
            get { return m_bYBApply; }
            set { m_bYBApply = value; }
        }        
        [DataMember]
        public bool? bCheckConstrain
        {
            get { return m_bCheckConstrain; }
            set { m_bCheckConstrain = value; }
        }
        [DataMember]
        public string strConstrainMsg 
        {
            get { return m_strConstrainMsg; }
            set { m_strConstrainMsg = value; }
        }

        #region - Private -
        private bool? m_bCheckDrug;
        private bool? m_bYBApply;
        /// <summary>
        /// Field initializers do not run on deserialization, so this list is null when the incoming
        /// message omits it.
        /// </summary>
        private IHDBZDMVSYBDMList m_clsListHospToMI = new IHDBZDMVSYBDMList();
        private bool? m_bCheckConstrain;
        private string m_strConstrainMsg;
        #endregion
    }
}
