/*
 * Links a person to a specialty group. It holds an input code, the group's code and name, the
 * person's employee number, the group director's ID and a department code, all as strings stored
 * as given.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDRecockoningUser : IHDBaseInfo
    {	
        private string m_InputCode;

        /// <summary>
        /// 输入码
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_InputCode; }
            set { m_InputCode = value; }
        }

        private string m_GroupCode;
        /// <summary>
        /// 专业组代码
        /// </summary>
        [DataMember]
        public string strGroupCode
        {
            get { return m_GroupCode; }
            set { m_GroupCode = value; }
        }

        private string m_GroupName;
        /// <summary>
        /// 专业组名称
        /// </summary>
        [DataMember]
        public string strGroupName
        {
            get { return m_GroupName; }
            set { m_GroupName = value; }
        }

        /// <summary>
        /// The employee number and the director ID both identify people, but nothing here compares
        /// them, so a record does not say whether this person is the director.
        /// </summary>
        private string m_EmpNo;
        /// <summary>
        /// 人员编码
        /// </summary>
        [DataMember]
        public string strEmpNo
        {
            get { return m_EmpNo; }
            set { m_EmpNo = value; }
        }

        private string m_GroupDirecator;

        /// <summary>
        /// 专业组主任ID
        /// </summary>
        [DataMember]
        public string strGroupDirecator
        {
            get { return m_GroupDirecator; }
            set { m_GroupDirecator = value; }
        }

        /// <summary>
        /// The department code is held on each record with no link to the group, so the group and
        /// the department can disagree.
        /// </summary>
        private string m_DeptCode;

        /// <summary>
        /// 科室代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_DeptCode; }
            set { m_DeptCode = value; }
        }

    }
}
