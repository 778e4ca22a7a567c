/*
 * Declares data contracts for users, the currently signed-in user, application grants, departments
 * and exam classes, plus collection types for grants and departments. Each type is a set of
 * properties that store their value in a private field with no validation. The [DataMember]
 * attribute puts every property on the wire under its own name, so renaming a property changes the
 * serialized form. The current-user record is built from other records: its login role, its
 * computer, its role list and its right list. Reference-typed members start as new empty instances
 * when an object is built with new, so callers can fill them in directly.
 */
using System;
using System.Runtime.Serialization;
using EMREnums;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 用户信息;表 IHDUserInfo
    /// </summary>
    [DataContractAttribute]
    public class IHDUserInfo:IHDBaseInfo
    {

        private string m_strUserID;
        
        /// <summary>
        /// M UserID 
        /// </summary> 
        [DataMemberAttribute]
        public string strUserID
        {
            set { m_strUserID = value; }
            get { return m_strUserID; }
        }
        private string m_strUserName;
        
        /// <summary>
        /// M 用户名 
        /// </summary> 
        [DataMemberAttribute]
        public string strUserName
        {
            set { m_strUserName = value; }
            get { return m_strUserName; }
        }

        /// <summary>
        /// Created eagerly, so a user built with new has a role object ready to fill in.
        /// DataContractSerializer does not run field initializers when it deserializes, so if
        /// incoming data lacks this member the field stays null; code reading a received user
        /// should check for that.
        /// </summary>
        private IHDRoleOfUserInfo m_clsRoleOfUserInfo = new IHDRoleOfUserInfo();
        /// <summary>
        /// 用户角色信息 
        /// </summary> 
        [DataMemberAttribute]
        public IHDRoleOfUserInfo clsRoleOfUserInfo
        {
            // The setter replaces the whole role object and accepts null, which discards the
            // default instance.
            set { m_clsRoleOfUserInfo = value; }
            get { return m_clsRoleOfUserInfo; }
        }
    }

    /// <summary>
    /// 当前许可应用用户信息;表 IHDCurrentUserInfo
    /// </summary>
    [DataContractAttribute]
    public class IHDCurrentUserInfo: IHDBaseInfo
    {

        private string m_strUserID;

        /// <summary>
        /// M UserID 
        /// </summary> 
        [DataMemberAttribute]
        public string strUserID
        {
            set { m_strUserID = value; }
            get { return m_strUserID; }
        }
        private string m_strUserName;

        /// <summary>
        /// M 用户名 
        /// </summary> 
        [DataMemberAttribute]
        public string strUserName
        {
            set { m_strUserName = value; }
            get { return m_strUserName; }
        }
        
        /// <summary>
        /// Follows the same pattern as the user's role: an eager instance on construction, and
        /// possibly null after deserialization if the member is absent. The property name is also
        /// the serialized element name, so renaming it changes the contract with any peer.
        /// </summary>
        private IHDRoleOfUserInfo m_clsCruuentLoginRole = new IHDRoleOfUserInfo();
        /// <summary>
        /// 当前用户登录的角色 
        /// </summary> 
        [DataMemberAttribute]
        public IHDRoleOfUserInfo clsCruuentLoginRole
        {
            set { m_clsCruuentLoginRole = value; }
            get { return m_clsCruuentLoginRole; }
        }

        /// <summary>
        /// Computer information starts as an empty instance; as with the role, a deserialized
        /// object may hold null here if the payload omits it.
        /// </summary>
        private IHDComputerInfo m_clsComputerInfo = new IHDComputerInfo();
        /// <summary>
        /// 当前用户登录的计算机 
        /// </summary> 
        [DataMemberAttribute]
        public IHDComputerInfo clsComputerInfo
        {
            set { m_clsComputerInfo = value; }
            get { return m_clsComputerInfo; }
        }

        /// <summary>
        /// Holds all the roles the user belongs to, while clsCruuentLoginRole holds the role used
        /// for this login. Nothing in these types ties the two together, so code that changes one
        /// must update the other itself if they are expected to agree.
        /// </summary>
        private IHDRoleOfUserInfoList m_clsListRoleOfUser = new IHDRoleOfUserInfoList();
        /// <summary>
        /// 该用户所属角色的List
        /// </summary>
        [DataMemberAttribute]
        public IHDRoleOfUserInfoList clsListRoleOfUser
        {
            set { m_clsListRoleOfUser = value; }
            get { return m_clsListRoleOfUser; }
        }

        /// <summary>
        /// The right list starts empty on a new instance. As with the other composed members, a
        /// deserialized instance may carry null here if the payload omits it.
        /// </summary>
        private IHDRightOfUserInfoList m_clsListRight = new IHDRightOfUserInfoList();
        /// <summary>
        /// M 该用户所具备权限的List
        /// </summary> 
        [DataMemberAttribute]
        public IHDRightOfUserInfoList clsListRight
        {
            set { m_clsListRight = value; }
            get { return m_clsListRight; }
        }
    }

    /// <summary>
    /// 应用授权 IHDGrants 
    /// </summary>
    [DataContractAttribute]
    public class IHDGrants : IHDBaseInfo
    {

        private string m_strAppName;
      
        /// <summary>
        /// M 业务 
        /// </summary> 
        [DataMemberAttribute]
        public string strAppName
        {
            set { m_strAppName = value; }
            get { return m_strAppName; }
        }
        /// <summary>
        /// Nullable, so a grant with no level given can be told apart from any defined level; a
        /// plain enum field would default to the member whose value is zero.
        /// </summary>
        private Nullable<IHDEnumAppGranted> m_eGrants;

        /// <summary>
        /// M 授权级别 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<IHDEnumAppGranted> eGrants
        {
            set { m_eGrants = value; }
            get { return m_eGrants; }
        }

    }
    /// <summary>
    /// 应用授权 IHDGrants 列表
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDGrantsList : IHDList<IHDGrants>
    {

    }

    /// <summary>
    /// 科室信息表 IHDDeptInfo 
    /// </summary>
    [DataContractAttribute]
    public class IHDDeptInfo : IHDBaseInfo
    { 
        /// <summary>
        /// Department code and name are plain strings; nothing here checks them for null or empty.
        /// </summary>
        private string m_strDeptCode;
       
        /// <summary>
        /// M 科室代码 
        /// </summary> 
        [DataMemberAttribute]
        public string strDeptCode
        {
            set { m_strDeptCode = value; }
            get { return m_strDeptCode; }
        }
        private string m_strDeptName;
       
        /// <summary>
        /// M 科室名称 
        /// </summary> 
        [DataMemberAttribute]
        public string strDeptName
        {
            set { m_strDeptName = value; }
            get { return m_strDeptName; }
        }
        private string m_strDeptAlias;
       
        /// <summary>
        /// 科室别名
        /// </summary> 
        [DataMemberAttribute]
        public string strDeptAlias
        {
            set { m_strDeptAlias = value; }
            get { return m_strDeptAlias; }
        }
        /// <summary>
        /// Both department attributes are nullable enums, so either one can be left unset
        /// independently of the other.
        /// </summary>
        private Nullable<IHDEnumDeptClinicAttr> m_eClinicAttr;
       
        /// <summary>
        /// 门诊科室属性 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<IHDEnumDeptClinicAttr> eClinicAttr
        {
            set { m_eClinicAttr = value; }
            get { return m_eClinicAttr; }
        }
        private Nullable<IHDEnumDeptOutpOrInp> m_eOutpOrInp;
       
        /// <summary>
        /// 住院科室属性 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<IHDEnumDeptOutpOrInp> eOutpOrInp
        {
            set { m_eOutpOrInp = value; }
            get { return m_eOutpOrInp; }
        }
        /// <summary>
        /// Stores any int or null, and nothing here limits it to 1. Readers should therefore test
        /// for 1 explicitly rather than treat any non-null value as surgical.
        /// </summary>
        private Nullable<int> m_nInternalOrSergery;
       
        /// <summary>
        /// 内科外科标记;1就是外科，其他可以为空 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nInternalOrSergery
        {
            set { m_nInternalOrSergery = value; }
            get { return m_nInternalOrSergery; }
        }
        /// <summary>
        /// Nothing here derives the quick input code from the department name; it holds whatever
        /// string the caller sets.
        /// </summary>
        private string m_strInputCode;
       
        /// <summary>
        /// M 快速输入码 
        /// </summary> 
        [DataMemberAttribute]
        public string strInputCode
        {
            set { m_strInputCode = value; }
            get { return m_strInputCode; }
        }

    }

    /// <summary>
    /// 科室信息表 IHDDeptInfo 列表
    /// </summary>
    [CollectionDataContractAttribute]
    public class IHDDeptInfoList : IHDList<IHDDeptInfo>
    {

    }

    /// <summary>
    /// 检查类下的项目类目；表IHDExamClass
    /// </summary>
    [DataContractAttribute]
    public class IHDExamClass : IHDBaseInfo
    {

        /// <summary>
        /// A nullable int, so an exam class can exist with no number assigned.
        /// </summary>
        private Nullable<int> m_nSerialNo;

        /// <summary>
        /// M 流水号 
        /// </summary> 
        [DataMemberAttribute]
        public Nullable<int> nSerialNo
        {
            set { m_nSerialNo = value; }
            get { return m_nSerialNo; }
        }
        private string m_strExamClassCode;

        /// <summary>
        /// M 检查类别编码 
        /// </summary> 
        [DataMemberAttribute]
        public string strExamClassCode
        {
            set { m_strExamClassCode = value; }
            get { return m_strExamClassCode; }
        }
        private string m_strExamClassName;

        /// <summary>
        /// M 检查类名称 
        /// </summary>
        [DataMemberAttribute]
        public string strExamClassName
        {
            set { m_strExamClassName = value; }
            get { return m_strExamClassName; }
        }
        private string m_strInputCode;

        /// <summary>
        /// M 快速输入码
        /// </summary> 
        [DataMemberAttribute]
        public string strInputCode
        {
            set { m_strInputCode = value; }
            get { return m_strInputCode; }
        }

    }
}
