/*
 * Defines the serializable records that carry hospital data between tiers: business log entries
 * with the client machine's identity and a nested detail-log list, outpatient bill lines, user
 * roles and rights, registered computers, patient visit summaries, patient class codes, exam image
 * file records, storage media settings, and medical-record summaries with a discharged subtype.
 * Each record is a [DataContract] class whose private fields are exposed only through [DataMember]
 * properties. Each record is paired with an empty [CollectionDataContract] list class built on
 * IHDList<T>. No method validates, converts or links values, so whatever a caller sets is what the
 * serializer writes. No state is shared between instances, and no call order is required.
 */
using System;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    #region class IHDBusinessLogInfoEx
    /// <summary>
    /// 业务日志表
    /// 子集合成员 BusinessEventDetailLogList
    /// </summary>
    [DataContract]
    public class IHDBusinessLogInfoEx :IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// The backing fields carry no attributes, so DataContractSerializer reads and writes only
        /// the [DataMember] properties. Wire element names therefore come from the property names.
        /// Renaming a field is invisible on the wire, but renaming a property breaks the contract
        /// with the other side.
        /// </summary>
        private string m_strClientID;
        private string m_strUserID;
        private string m_strUserName;
        private string m_strUserDeptCode;
        private string m_strUserDeptName;
        /// <summary>
        /// These five machine-identity members use the same property names as IHDComputerInfo
        /// further down. Nothing copies values between the two classes, so any code that fills this
        /// log from a computer record has to map them itself.
        /// </summary>
        private string m_strComputerID;
        private string m_strComputerName;
        private string m_strIPAddress;
        private string m_strMacAddress;
        private string m_strHDID;
        /// <summary>
        /// This client-bound department and ward are stored separately from the user's own
        /// department in m_strUserDeptCode. Nothing here keeps the two in step, so they may differ
        /// in a single log entry.
        /// </summary>
        private string m_strDeptCode;
        private string m_strDeptName;
        private string m_strWardCode;
        private string m_strWardName;
        /// <summary>
        /// Because this is nullable, an unset time is serialized as an element marked nil rather
        /// than as DateTime.MinValue, and the receiver gets back null.
        /// </summary>
        private Nullable<DateTime> m_dtAtDate;
        /// <summary>
        /// This is a plain nullable int rather than an enum, so any integer is accepted and sent
        /// unchanged. Values outside the 1 to 10 codes listed on the property are not rejected
        /// anywhere in this class.
        /// </summary>
        private Nullable<int> m_nBusinessMasterType;
        /// <summary>
        /// Declaring this field last does not decide where it appears on the wire. With no Order
        /// set, DataContractSerializer writes members in ordinal order of their names.
        /// </summary>
        private string m_strDNABusinessOperateText;
        #endregion

        #region Properties
        /// <summary>
        /// EMR客户端序列号
        /// </summary>
        [DataMember]
        public string strClientID
        {
            // Trace of that ordering for this class: clsListBusinessEventDetailLog comes first
            // ('c'), then dtAtDate, then nBusinessMasterType, then every str member in ordinal
            // order, so strClientID precedes strDNABusinessOperateText, which precedes
            // strDeptCode. Members from IHDBaseInfo come before all of these, because base-type
            // members are written first.
            get { return m_strClientID; }
            set { m_strClientID = value; }
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        [DataMember]
        public string strUserID
        {
            get { return m_strUserID; }
            set { m_strUserID = value; }
        }

        /// <summary>
        /// 用户姓名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// 用户部门
        /// </summary>
        [DataMember]
        public string strUserDeptCode
        {
            get { return m_strUserDeptCode; }
            set { m_strUserDeptCode = value; }
        }

        /// <summary>
        /// 用户部门名称
        /// </summary>
        [DataMember]
        public string strUserDeptName
        {
            get { return m_strUserDeptName; }
            set { m_strUserDeptName = value; }
        }

        /// <summary>
        /// 计算机ID(网卡MAC地址)
        /// </summary>
        [DataMember]
        public string strComputerID
        {
            get { return m_strComputerID; }
            set { m_strComputerID = value; }
        }

        /// <summary>
        /// 计算机名(检测到的网卡名)
        /// </summary>
        [DataMember]
        public string strComputerName
        {
            get { return m_strComputerName; }
            set { m_strComputerName = value; }
        }

        /// <summary>
        /// 计算机IP
        /// </summary>
        [DataMember]
        public string strIPAddress
        {
            get { return m_strIPAddress; }
            set { m_strIPAddress = value; }
        }

        /// <summary>
        /// 计算机MAC
        /// </summary>
        [DataMember]
        public string strMacAddress
        {
            get { return m_strMacAddress; }
            set { m_strMacAddress = value; }
        }

        /// <summary>
        /// 硬盘ID(硬盘序列ID)
        /// </summary>
        [DataMember]
        public string strHDID
        {
            get { return m_strHDID; }
            set { m_strHDID = value; }
        }

        /// <summary>
        /// 该客户端绑定的部门ID
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// 该客户端绑定的部门名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// 该客户端绑定的病区编号
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        /// <summary>
        /// 该客户端绑定的病区名称
        /// </summary>
        [DataMember]
        public string strWardName
        {
            get { return m_strWardName; }
            set { m_strWardName = value; }
        }

        /// <summary>
        /// 库时间
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtAtDate
        {
            get { return m_dtAtDate; }
            set { m_dtAtDate = value; }
        }

        /// <summary>
        /// MHD机构类型 1、家庭健康档案；2、家庭签约记录：3、个人健康档案管理(HD0101001)
        ///             4、个人体检记录：5、高血压；6、糖尿病；7、中医保健；8、计划免疫；9、妇科；10、产科；
        /// </summary>
        [DataMember]
        public Nullable<int> nBusinessMasterType
        {
            get { return m_nBusinessMasterType; }
            set { m_nBusinessMasterType = value; }
        }
        /// <summary>
        /// 业务事件明细日志集合
        /// </summary>        
        [DataMember]
        public IHDBusinessEventDetailLogList clsListBusinessEventDetailLog
        {
            // The getter returns the stored list instance itself. Items a caller adds to or
            // removes from the returned list therefore change this log entry directly.
            get { return m_clsListBusinessEventDetailLog; }
            set { m_clsListBusinessEventDetailLog = value; }
        }
        /// <summary>
        /// The initializer gives each newly constructed entry its own empty list, so Add works
        /// without a null check. DataContractSerializer does not run field initializers when it
        /// deserializes, though. If the payload lacks this member, the property comes back null.
        /// The setter also accepts null.
        /// </summary>
        private IHDBusinessEventDetailLogList m_clsListBusinessEventDetailLog = new IHDBusinessEventDetailLogList();
        /// <summary>
        /// This is serialized under the property name exactly as spelled. It is handled like the
        /// other string members: null is sent as nil, and the text is not checked.
        /// </summary>
        [DataMember]
        public string strDNABusinessOperateText
        {
            get { return m_strDNABusinessOperateText; }
            set { m_strDNABusinessOperateText = value; }
        }
        #endregion
    }
    #endregion

    #region class IHDBusinessLogInfoExList
    /// <summary>
    /// The empty body means all list behaviour comes from IHDList&lt;IHDBusinessLogInfoEx&gt;. The
    /// attribute makes the serializer write the list as a sequence of repeated item elements. Each
    /// item is a full log entry, including its own nested detail-log list, so one payload can hold
    /// two levels of lists.
    /// </summary>
    [CollectionDataContract]
    public class IHDBusinessLogInfoExList : IHDList<IHDBusinessLogInfoEx>
    {
        
    }
    #endregion

    #region class IHDTBDOutpBillItems
    /// <summary>
    /// 费用收费明细
    ///        strItemClass  区分各种费用类型：项目(i)、药品(d)、材料(m)
    ///                      Item(i)、Drug(d)、Material(m)
    ///        strClassOnRcpt   按收据分出费用类型：CF-处方药品费用、CZ-诊疗项目费用、CH-卫材费用（材料）
    ///                                              CF：药品： OC处方类; OO输单类; OR中药
    ///                                              CZ：项目：检查、普通手术、诊查费（XF_ITEMLIST中收据分类编码从C001-C009）、
    ///                                                      疫苗（C009-A?）、输血（XF_ITEMLIST中收据分类编码从C010-C019）
    /// </summary>
    [DataContract]
    public class IHDTBDOutpBillItems : IHDBaseInfo
    {
        #region Fields
        /// <summary>
        /// Unlike most members in this file, the visit date and visit number are non-nullable. A
        /// default-constructed line therefore serializes 0001-01-01T00:00:00 and 0, not nil. A
        /// receiver cannot tell an unset value from a real zero.
        /// </summary>
        private DateTime m_dtVisitDate;
        private int m_nVisitNO;
        /// <summary>
        /// The receipt number is text, so ordering or comparing receipts uses string rules. For
        /// example, "10" sorts before "9" under ordinal comparison.
        /// </summary>
        private string m_strRcptNo;
        private int m_nItemNO;
        /// <summary>
        /// The item class is a string holding a one-letter code. Comparing it with == is ordinal
        /// and case-sensitive, so "D" does not match "d".
        /// </summary>
        private string m_strItemClass;
        private string m_strClassOnRcpt;
        private string m_strItemCode;
        private string m_strItemName;
        private string m_strItemSpec;
        /// <summary>
        /// The quantity is a nullable double. Arithmetic with a null quantity yields null instead
        /// of throwing.
        /// </summary>
        private Nullable<double> m_dAmount;
        private string m_strUnit;
        private string m_strPerformedBy;
        /// <summary>
        /// The cost, price, custom price and purchase price are independent fields, and no total is
        /// computed here. Lifted arithmetic carries nulls through: dAmount 2.0 times dCharge 3.5
        /// gives 7.0, but if either is null, dAmount * dCharge is null.
        /// </summary>
        private Nullable<double> m_dCost;
        private Nullable<double> m_dCharge;
        private Nullable<double> m_dSpecialCharge;
        private Nullable<double> m_dPurchasePrice;
        /// <summary>
        /// The reversal mark is a free string and is not tied to the sign of dAmount. Any code that
        /// nets refunds has to read this flag as well as the quantity.
        /// </summary>
        private string m_strMinusFlag;

        #endregion

        #region Properties
        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMember]
        public DateTime dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// 就诊序号
        /// </summary>
        [DataMember]
        public int nVisitNO
        {
            get { return m_nVisitNO; }
            set { m_nVisitNO = value; }
        }

        /// <summary>
        /// 收据号
        /// </summary>
        [DataMember]
        public string strRcptNo
        {
            get { return m_strRcptNo; }
            set { m_strRcptNo = value; }
        }

        /// <summary>
        /// 项目/药品/材料序号流水号
        /// </summary>
        [DataMember]
        public int nItemNO
        {
            get { return m_nItemNO; }
            set { m_nItemNO = value; }
        }

        /// <summary>
        /// 项目/药品/材料类:Item(i)、Drug(d)、Material(m)
        /// </summary>
        [DataMember]
        public string strItemClass
        {
            get { return m_strItemClass; }
            set { m_strItemClass = value; }
        }

        /// <summary>
        /// 按收据分出项目/药品/材料
        /// </summary>
        [DataMember]
        public string strClassOnRcpt
        {
            get { return m_strClassOnRcpt; }
            set { m_strClassOnRcpt = value; }
        }

        /// <summary>
        /// 项目/药品/材料代码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        /// <summary>
        /// 项目/药品/材料名
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        /// <summary>
        /// 项目/药品/材料规格
        /// </summary>
        [DataMember]
        public string strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }

        /// <summary>
        /// 项目/药品/材料数量
        /// </summary>
        [DataMember]
        public Nullable<double> dAmount
        {
            get { return m_dAmount; }
            set { m_dAmount = value; }
        }

        /// <summary>
        /// 项目/药品/材料单位
        /// </summary>
        [DataMember]
        public string strUnit
        {
            get { return m_strUnit; }
            set { m_strUnit = value; }
        }

        /// <summary>
        /// 项目/药剂科室/材料科室
        /// </summary>
        [DataMember]
        public string strPerformedBy
        {
            get { return m_strPerformedBy; }
            set { m_strPerformedBy = value; }
        }

        /// <summary>
        /// 单位成本(项目保本价、药品成本价、材料成本价)
        /// </summary>
        [DataMember]
        public Nullable<double> dCost
        {
            get { return m_dCost; }
            set { m_dCost = value; }
        }

        /// <summary>
        /// 单价(项目、药品、材料价格)
        /// </summary>
        [DataMember]
        public Nullable<double> dCharge
        {
            get { return m_dCharge; }
            set { m_dCharge = value; }
        }

        /// <summary>
        /// 自拟价(项目、药品、材料自拟价格)
        /// </summary>
        [DataMember]
        public Nullable<double> dSpecialCharge
        {
            get { return m_dSpecialCharge; }
            set { m_dSpecialCharge = value; }
        }

        /// <summary>
        /// 进价(药品、材料购进价格)
        /// </summary>
        [DataMember]
        public Nullable<double> dPurchasePrice
        {
            get { return m_dPurchasePrice; }
            set { m_dPurchasePrice = value; }
        }

        /// <summary>
        /// 红冲标记(NULL（正数）/-(负数/退费))
        /// </summary>
        [DataMember]
        public string strMinusFlag
        {
            get { return m_strMinusFlag; }
            set { m_strMinusFlag = value; }
        }
        #endregion
    }
    #endregion

    #region class IHDTBDOutpBillItemsList
    /// <summary>
    /// This list type serializes as repeated bill-line elements and adds nothing to
    /// IHDList&lt;IHDTBDOutpBillItems&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDTBDOutpBillItemsList : IHDList<IHDTBDOutpBillItems>
    {

    }
    #endregion

    #region class IHDRoleOfUserInfo
    /// <summary>
    /// Every member of the role record is nullable or a reference type, so an instance built
    /// without setters serializes entirely as nil elements.
    /// </summary>
    [DataContract]
    public class IHDRoleOfUserInfo : IHDBaseInfo
    {
        #region Fields
        private Nullable<int> m_nRoleID;
        private string m_strRoleName;
        /// <summary>
        /// The role class is sent as a nullable enum, while its display name travels separately in
        /// m_strClassName. The class does not derive one from the other, so the two can disagree.
        /// </summary>
        private Nullable<IHDEnumRoleClass> m_eRoleClassID;
        private string m_strClassName;
        private Nullable<int> m_nGrade;
        /// <summary>
        /// Lifted comparisons on nullable ints return false when either side is null. For example,
        /// a.nPriority &lt; b.nPriority and a.nPriority &gt;= b.nPriority are both false if
        /// a.nPriority is null. Code that picks or sorts roles by priority or grade has to handle
        /// null on its own.
        /// </summary>
        private Nullable<int> m_nPriority;
        /// <summary>
        /// A role carries its own department and ward codes and names, stored apart from any user
        /// or computer record in this file.
        /// </summary>
        private string m_strDeptCode;
        private string m_strDeptName;
        private string m_strWardCode;
        private string m_strWardName;
        #endregion

        #region Properties
        /// <summary>
        /// 角色ID，新建电子签章时使用的角色ID(关联基础代码表)(管理员、临床医师、护士、医技人员、病案签收)
        /// </summary>
        [DataMember]
        public Nullable<int> nRoleID
        {
            get { return m_nRoleID; }
            set { m_nRoleID = value; }
        }

        /// <summary>
        /// 角色名称(关联基础代码表)
        /// </summary>
        [DataMember]
        public string strRoleName
        {
            get { return m_strRoleName; }
            set { m_strRoleName = value; }
        }

        /// <summary>
        /// 角色类型(1.管理员，2.临床医师，3.护士，4.医技人员，5.病案员)
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumRoleClass> eRoleClassID
        {
            get { return m_eRoleClassID; }
            set { m_eRoleClassID = value; }
        }

        /// <summary>
        /// 角色类型名称
        /// </summary>
        [DataMember]
        public string strClassName
        {
            get { return m_strClassName; }
            set { m_strClassName = value; }
        }

        /// <summary>
        /// 角色等级(用户分级时暂时保留，分等级的时候使用)
        /// </summary>
        [DataMember]
        public Nullable<int> nGrade
        {
            get { return m_nGrade; }
            set { m_nGrade = value; }
        }

        /// <summary>
        /// 角色优先级(利用此属性判断同一用户可以选择的角色等级)
        /// </summary>
        [DataMember]
        public Nullable<int> nPriority
        {
            get { return m_nPriority; }
            set { m_nPriority = value; }
        }

        /// <summary>
        /// 该角色的所属科室ID
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// 该角色的所属科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// 角色所属病区ID
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        /// <summary>
        /// 角色所属病区名称
        /// </summary>
        [DataMember]
        public string strWardName
        {
            get { return m_strWardName; }
            set { m_strWardName = value; }
        }

        #endregion
    }
    #endregion

    #region class IHDRoleOfUserInfoList
    /// <summary>
    /// This is the collection contract for a user's roles, taking all of its behaviour from
    /// IHDList&lt;IHDRoleOfUserInfo&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDRoleOfUserInfoList : IHDList<IHDRoleOfUserInfo>
    {
        
    }
    #endregion

    #region  class IHDRightOfUserInfo
    /// <summary>
    /// A right is held as a class enum, an item enum and an enabled flag, all nullable. That lets a
    /// partly filled record still be serialized.
    /// </summary>
    [DataContract]
    public class IHDRightOfUserInfo : IHDBaseInfo
    {
        #region Fields
        private Nullable<IHDEnumRightClass> m_eClassID;
        private Nullable<IHDEnumRightItem> m_eRightID;
        /// <summary>
        /// This flag has three states. bEnabled == true is false for null. bEnabled.Value throws
        /// InvalidOperationException when it is null. bEnabled.GetValueOrDefault() returns false
        /// for null.
        /// </summary>
        private Nullable<bool> m_bEnabled;
        #endregion


        #region Properties
        /// <summary>
        /// 权限分类[0，1，2]
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumRightClass> eClassID
        {
            get { return m_eClassID; }
            set { m_eClassID = value; }
        }

        /// <summary>
        /// 权限编码[0101,0201等]
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumRightItem> eRightID
        {
            get { return m_eRightID; }
            set { m_eRightID = value; }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        [DataMember]
        public Nullable<bool> bEnabled
        {
            get { return m_bEnabled; }
            set { m_bEnabled = value; }
        }
        #endregion

    }
    #endregion

    #region class IHDRightOfUserInfoList
    /// <summary>
    /// This is the collection contract for rights, with no members of its own beyond
    /// IHDList&lt;IHDRightOfUserInfo&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDRightOfUserInfoList : IHDList<IHDRightOfUserInfo>
    {
        
    }
    #endregion

    #region class IHDComputerInfo
    /// <summary>
    /// This describes a registered client machine. Its identity members share names with the
    /// machine fields of IHDBusinessLogInfoEx, but the class adds security level, validity and
    /// location, and leaves out department and ward names.
    /// </summary>
    [DataContract]
    public class IHDComputerInfo : IHDBaseInfo
    {
        #region Fields
        private string m_strComputerID;
        private string m_strIPAddress;
        private string m_strMacAddress;
        private string m_strHDID;
        private string m_strComputerName;
        private string m_strDeptCode;
        private string m_strWardCode;
        /// <summary>
        /// Security level, validity and position are nullable. An unset value reaches the receiver
        /// as null, not as the first enum member or false.
        /// </summary>
        private Nullable<IHDEnumSecretLevel> m_eSecretLevel;
        /// <summary>
        /// bValid follows the same three-state rules as other nullable bools: a null value is
        /// neither == true nor == false.
        /// </summary>
        private Nullable<bool> m_bValid;
        private Nullable<IHDEnumPosition> m_ePosition;
        #endregion

        #region Properties
        /// <summary>
        /// 计算机ID(网卡MAC地址)
        /// </summary>
        [DataMember]
        public string strComputerID
        {
            get { return m_strComputerID; }
            set { m_strComputerID = value; }
        }

        /// <summary>
        /// 计算机IP地址
        /// </summary>
        [DataMember]
        public string strIPAddress
        {
            get { return m_strIPAddress; }
            set { m_strIPAddress = value; }
        }

        /// <summary>
        /// 计算机MAC地址
        /// </summary>
        [DataMember]
        public string strMacAddress
        {
            get { return m_strMacAddress; }
            set { m_strMacAddress = value; }
        }

        /// <summary>
        /// 硬盘ID(硬盘序列ID)
        /// </summary>
        [DataMember]
        public string strHDID
        {
            get { return m_strHDID; }
            set { m_strHDID = value; }
        }

        /// <summary>
        /// 计算机名(检测到的网卡名)
        /// </summary>
        [DataMember]
        public string strComputerName
        {
            get { return m_strComputerName; }
            set { m_strComputerName = value; }
        }

        /// <summary>
        /// 该客户端绑定的部门代码
        /// </summary>
        [DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        /// <summary>
        /// 该客户端绑定的病区代码
        /// </summary>
        [DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }

        /// <summary>
        /// 保密等级
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumSecretLevel> eSecretLevel
        {
            get { return m_eSecretLevel; }
            set { m_eSecretLevel = value; }
        }

        /// <summary>
        /// 是否有效
        /// </summary>
        [DataMember]
        public Nullable<bool> bValid
        {
            get { return m_bValid; }
            set { m_bValid = value; }
        }

        /// <summary>
        /// 位置(1病区，2护士站，3医生办公室)
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumPosition> ePosition
        {
            get { return m_ePosition; }
            set { m_ePosition = value; }
        }

        #endregion
    }
    #endregion


    #region class IHDPatVisitInfoList
    /// <summary>
    /// This collection's element type is IHDPatVisitInfo, which differs from IHDPatLatestVisitInfo
    /// below. The two list types are separate contracts and are not interchangeable on the wire.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatVisitInfoList : IHDList<IHDPatVisitInfo>
    {

    }
    #endregion

    #region class IHDPatLatestVisitInfo
    /// <summary>
    /// 最近就诊的病人信息(基本全)
    /// </summary>
    [DataContract]
    public class IHDPatLatestVisitInfo : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// The same patient-id string holds an outpatient or an inpatient number depending on the
        /// visit. Nothing in the class ties it to eVisitType, so the reader has to check both.
        /// </summary>
        private string m_strPatientId;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// Birth date and visit date are nullable, so any age or interval computed from them has to
        /// handle null first.
        /// </summary>
        private Nullable<System.DateTime> m_dtDateofBirth;
        private string m_strIdentity;
        private Nullable<System.DateTime> m_dtVisitDate;
        private string m_strVisitDept;
        private string m_strDoctor;
        /// <summary>
        /// The visit type is a nullable enum. A null here leaves the meaning of strPatientId
        /// undetermined.
        /// </summary>
        private Nullable<IHDEnumVisitType> m_eVisitType;
        private string m_strServiceAgency;
        private string m_strNextOfKinAddr;
        private string m_strNextOfKinPhone;

        #endregion

        #region Properties

        /// <summary>
        /// 病人ID；门诊为门急诊号，住院为住院号
        /// </summary>
        [DataMember]
        public string strPatientId
        {
            get { return m_strPatientId; }
            set { m_strPatientId = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> dtDateofBirth
        {
            get { return m_dtDateofBirth; }
            set { m_dtDateofBirth = value; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        [DataMember]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }

        /// <summary>
        /// 本次就诊日期
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// 本次就诊科室
        /// </summary>
        [DataMember]
        public string strVisitDept
        {
            get { return m_strVisitDept; }
            set { m_strVisitDept = value; }
        }

        /// <summary>
        /// 本次就诊医生
        /// </summary>
        [DataMember]
        public string strDoctor
        {
            get { return m_strDoctor; }
            set { m_strDoctor = value; }
        }

        /// <summary>
        /// 就诊类型
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumVisitType> eVisitType
        {
            get { return m_eVisitType; }
            set { m_eVisitType = value; }
        }

        /// <summary>
        /// 健康服务机构ID
        /// </summary>
        [DataMember]
        public string strServiceAgency
        {
            get { return m_strServiceAgency; }
            set { m_strServiceAgency = value; }
        }

        /// <summary>
        /// 联系人地址
        /// </summary>
        [DataMember]
        public string strNextOfKinAddr
        {
            get { return m_strNextOfKinAddr; }
            set { m_strNextOfKinAddr = value; }
        }

        /// <summary>
        /// 联系人电话
        /// </summary>
        [DataMember]
        public string strNextOfKinPhone
        {
            get { return m_strNextOfKinPhone; }
            set { m_strNextOfKinPhone = value; }
        }

        #endregion
    }
    #endregion

    #region class IHDPatLatestVisitInfoList
    /// <summary>
    /// This is the collection contract for latest-visit summaries, adding nothing to
    /// IHDList&lt;IHDPatLatestVisitInfo&gt;.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatLatestVisitInfoList : IHDList<IHDPatLatestVisitInfo>
    {
    }
    #endregion

    #region class IHDPatClass
    /// <summary>
    /// 病人类型
    /// </summary>
    [DataContract]
    public class IHDPatClass : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// The serial number is nullable even though it is described as the key. A record not yet
        /// stored can be sent with null here.
        /// </summary>
        private Nullable<int> m_nSerialNo;
        /// <summary>
        /// DataContractSerializer writes a char as its numeric code, so 'W' appears on the wire as
        /// 87. chPatClass == 'W' is a lifted comparison and is false when the value is null.
        /// </summary>
        private Nullable<char> m_chPatClass;
        /// <summary>
        /// String and string are the same type. The capitalised spelling here behaves exactly like
        /// the lowercase one used elsewhere in the file.
        /// </summary>
        private String m_strPatClassName;
        private String m_strInputCode;

        #endregion

        #region Properties

        /// <summary>
        /// 序号，主键
        /// </summary>
        [DataMember]
        public Nullable<int> nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        /// <summary>
        /// 病人类型(单字符，W表示门诊，Z表示住院)
        /// </summary>
        [DataMember]
        public Nullable<char> chPatClass
        {
            get { return m_chPatClass; }
            set { m_chPatClass = value; }
        }

        /// <summary>
        /// 病人类型名称
        /// </summary>
        [DataMember]
        public string strPatClassName
        {
            get { return m_strPatClassName; }
            set { m_strPatClassName = value; }
        }

        /// <summary>
        /// 助记符(检索码)
        /// </summary>
        [DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }

        #endregion
    }
    #endregion

    #region class IHDPatClassList
    /// <summary>
    /// This is the collection contract for patient classes.
    /// </summary>
    [CollectionDataContract]
    public class IHDPatClassList : IHDList<IHDPatClass>
    {

    }
    #endregion

    #region class IHDExamMasterItemData
    /// <summary>
    ///检查项目数据
    /// </summary>
    [DataContract]
    public class IHDExamMasterItemData : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// All identifiers of an exam file record are strings except the serial number, so numbers
        /// such as series and instance are not checked or ordered numerically.
        /// </summary>
        private string m_strExamNo;
        private string m_strPatientLocalID;
        private string m_strDicomModality;
        private string m_strDataType;
        /// <summary>
        /// The primary and backup storage are each described by a media type and a path pair.
        /// Nothing requires the second pair to be set, or either pair to be complete.
        /// </summary>
        private string m_strFirstMediaType;
        private string m_strFirstPath;
        private string m_strSecondMediaType;
        private string m_strSecondPath;
        /// <summary>
        /// The serial number is a nullable long. Null is sent as nil, and reading .Value on it
        /// throws.
        /// </summary>
        private Nullable<long> m_lSerialNo;
        private string m_strItemID;
        /// <summary>
        /// Study, series, instance and SOP identifiers are kept exactly as received, as strings,
        /// and the class does not check their format.
        /// </summary>
        private string m_strStudyUID;
        private string m_strSeriesNO;
        private string m_strInstanceNO;
        private string m_strSopinsTanceUID;
        #endregion
        #region Properties
        /// <summary>
        /// 申请单号
        /// </summary>
        [DataMember]
        public string strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }
        /// <summary>
        /// 病人编号
        /// </summary>
        [DataMember]
        public string strPatientLocalID
        {
            get { return m_strPatientLocalID; }
            set { m_strPatientLocalID = value; }
        }

        /// <summary>
        /// 设备类型
        /// </summary>
        [DataMember]
        public string strDicomModality
        {
            get { return m_strDicomModality; }
            set { m_strDicomModality = value; }
        }

        /// <summary>
        /// 数据类型
        /// </summary>
        [DataMember]
        public string strDataType
        {
            get { return m_strDataType; }
            set { m_strDataType = value; }
        }

        /// <summary>
        /// 主数据文件存储介质类型
        /// </summary>
        [DataMember]
        public string strFirstMediaType
        {
            get { return m_strFirstMediaType; }
            set { m_strFirstMediaType = value; }
        }

        /// <summary>
        /// 主数据文件存储路径
        /// </summary>
        [DataMember]
        public string strFirstPath
        {
            get { return m_strFirstPath; }
            set { m_strFirstPath = value; }
        }

        /// <summary>
        /// 备份数据文件存储介质类型
        /// </summary>
        [DataMember]
        public string strSecondMediaType
        {
            get { return m_strSecondMediaType; }
            set { m_strSecondMediaType = value; }
        }

        /// <summary>
        /// 备份数据文件存储路径
        /// </summary>
        [DataMember]
        public string strSecondPath
        {
            get { return m_strSecondPath; }
            set { m_strSecondPath = value; }
        }

        /// <summary>
        /// 序号
        /// </summary>
        [DataMember]
        public Nullable<long> lSerialNo
        {
            get { return m_lSerialNo; }
            set { m_lSerialNo = value; }
        }

        /// <summary>
        /// 项目ID
        /// </summary>
        [DataMember]
        public string strItemID
        {
            get { return m_strItemID; }
            set { m_strItemID = value; }
        }

        /// <summary>
        /// 检查的UID
        /// </summary>
        [DataMember]
        public string strStudyUID
        {
            get { return m_strStudyUID; }
            set { m_strStudyUID = value; }
        }
        /// <summary>
        /// 序列号
        /// </summary>
        [DataMember]
        public string strSeriesNO
        {
            get { return m_strSeriesNO; }
            set { m_strSeriesNO = value; }
        }

        /// <summary>
        /// 实例号
        /// </summary>
        [DataMember]
        public string strInstanceNO
        {
            get { return m_strInstanceNO; }
            set { m_strInstanceNO = value; }
        }

        /// <summary>
        /// SOP实例UID
        /// </summary>
        [DataMember]
        public string strSopinsTanceUID
        {
            get { return m_strSopinsTanceUID; }
            set { m_strSopinsTanceUID = value; }
        }
        #endregion
    }
    #endregion

    #region class IHDExamMasterItemDataList
    /// <summary>
    /// This is the collection contract for exam file records.
    /// </summary>
    [CollectionDataContract]
    public class IHDExamMasterItemDataList : IHDList<IHDExamMasterItemData>
    {

    }
    #endregion

    #region class IHDMediaInfo
    /// <summary>
    /// 介质
    /// </summary>
    [DataContract]
    public class IHDMediaInfo : IHDBaseInfo
    {
        #region Fields
        /// <summary>
        /// A storage medium is described by name, type, host, port, login and a current-medium
        /// mark. All of these are serialized like the other members.
        /// </summary>
        private string m_strMediaName;
        private string m_strMediaType;
        private string m_strHostName;
        /// <summary>
        /// The port is text, so a caller must parse it before use. int.Parse throws FormatException
        /// on a non-numeric value, whereas int.TryParse returns false.
        /// </summary>
        private string m_strPort;
        private string m_strUserName;
        private string m_strUserPWD;
        /// <summary>
        /// The current-medium mark is a nullable char and is sent as its numeric code. The class
        /// does not limit how many media in a list carry the mark.
        /// </summary>
        private Nullable<char> m_chCurrentMedia;

        #endregion
        #region Properties

        /// <summary>
        /// 介质名称
        /// </summary>
        [DataMember]
        public string strMediaName
        {
            get { return m_strMediaName; }
            set { m_strMediaName = value; }
        }

        /// <summary>
        /// 介质类型
        /// </summary>
        [DataMember]
        public string strMediaType
        {
            get { return m_strMediaType; }
            set { m_strMediaType = value; }
        }

        /// <summary>
        /// 主机名
        /// </summary>
        [DataMember]
        public string strHostName
        {
            get { return m_strHostName; }
            set { m_strHostName = value; }
        }

        /// <summary>
        /// 端口
        /// </summary>
        [DataMember] 
        public string strPort
        {
            get { return m_strPort; }
            set { m_strPort = value; }
        }

        /// <summary>
        /// 用户名
        /// </summary>
        [DataMember]
        public string strUserName
        {
            get { return m_strUserName; }
            set { m_strUserName = value; }
        }

        /// <summary>
        /// 用户口令
        /// </summary>
        [DataMember]
        public string strUserPWD
        {
            get { return m_strUserPWD; }
            set { m_strUserPWD = value; }
        }

        /// <summary>
        /// 当前介质标志
        /// </summary>
        [DataMember]
        public Nullable<char> chCurrentMedia
        {
            get { return m_chCurrentMedia; }
            set { m_chCurrentMedia = value; }
        }
        #endregion
    }
    #endregion

    #region class IHDMediaInfoList
    /// <summary>
    /// This is the collection contract for storage media.
    /// </summary>
    [CollectionDataContract]
    public class IHDMediaInfoList : IHDList<IHDMediaInfo>
    {

    }
    #endregion

    #region class IHDBasicMRInfo
    /// <summary>
    /// 基础病案信息，用于病案签收
    /// </summary>
    [DataContract]
    public class IHDBasicMRInfo : IHDBaseInfo
    {
        #region Fields

        /// <summary>
        /// This is the base record for medical-record sign-off. Its members, ordered by name, are
        /// written before those of any subclass.
        /// </summary>
        private string m_strDeptName;
        private string m_strDoctorInCharge;
        private string m_strChargeType;
        private string m_strPatientID;
        /// <summary>
        /// The visit ID is a nullable int paired with the string patient ID. A null visit ID leaves
        /// the record without a specific visit.
        /// </summary>
        private Nullable<int> m_nVisitID;
        private string m_strName;
        private string m_strSex;
        /// <summary>
        /// The online-access status is a nullable enum. Its null state is distinct from every enum
        /// value.
        /// </summary>
        private Nullable<IHDEnumMROnLineStatus> m_eMROnlineStatus;
        private string m_strRequestDoctorID;
        private Nullable<System.DateTime> m_dtRequestDateTime;
        private string m_strNamePhonetic;
        /// <summary>
        /// Birth, admission, ward-entry and discharge times are independent nullable values. No
        /// check orders them, so a discharge before admission passes through unchanged.
        /// </summary>
        private Nullable<DateTime> m_dtDateOfBirth;
        private string m_strInpNo;
        private Nullable<DateTime> m_dtDischargeDateTime;
        private Nullable<DateTime> m_dtAdmissionDateTime;
        private Nullable<DateTime> m_dtAdmissionWardDateTime;
        private string m_strAlergyDrugs;
        /// <summary>
        /// The discharge disposition is a nullable enum, and null is sent as nil.
        /// </summary>
        private Nullable<IHDEnumDischargeDisposition> m_eDischargeDisposition;

        #endregion

        #region Properties

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        /// <summary>
        /// 经治医师
        /// </summary>
        [DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }

        /// <summary>
        /// 医疗付款方式
        /// </summary>
        [DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        /// <summary>
        /// 病人编号
        /// </summary>
        [DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        /// <summary>
        /// 就诊ID
        /// </summary>
        [DataMember]
        public Nullable<int> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }

        /// <summary>
        /// 姓名
        /// </summary>
        [DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        /// <summary>
        /// 性别
        /// </summary>
        [DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        /// <summary>
        /// 调阅状态
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumMROnLineStatus> eMROnlineStatus
        {
            get { return m_eMROnlineStatus; }
            set { m_eMROnlineStatus = value; }
        }

        /// <summary>
        /// 申请医师
        /// </summary>
        [DataMember]
        public string strRequestDoctorID
        {
            get { return m_strRequestDoctorID; }
            set { m_strRequestDoctorID = value; }
        }

        /// <summary>
        /// 申请时间
        /// </summary>
        [DataMember]
        public Nullable<System.DateTime> dtRequestDateTime
        {
            get { return m_dtRequestDateTime; }
            set { m_dtRequestDateTime = value; }
        }

        /// <summary>
        /// 姓名拼音
        /// </summary>
        [DataMember]
        public string strNamePhonetic
        {
            get { return m_strNamePhonetic; }
            set { m_strNamePhonetic = value; }
        }

        /// <summary>
        /// 出生日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        /// <summary>
        /// 住院号
        /// </summary>
        [DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }

        /// <summary>
        /// 出院日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtDischargeDateTime
        {
            get { return m_dtDischargeDateTime; }
            set { m_dtDischargeDateTime = value; }
        }

        /// <summary>
        /// 入院日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }

        /// <summary>
        /// 入当前病区日期
        /// </summary>
        [DataMember]
        public Nullable<DateTime> dtAdmissionWardDateTime
        {
            get { return m_dtAdmissionWardDateTime; }
            set { m_dtAdmissionWardDateTime = value; }
        }

        /// <summary>
        /// 药物过敏
        /// </summary>
        [DataMember]
        public string strAlergyDrugs
        {
            get { return m_strAlergyDrugs; }
            set { m_strAlergyDrugs = value; }
        }

        /// <summary>
        /// 离院方式
        /// </summary>
        [DataMember]
        public Nullable<IHDEnumDischargeDisposition> eDischargeDisposition
        {
            get { return m_eDischargeDisposition; }
            set { m_eDischargeDisposition = value; }
        }

        #endregion
    }
    #endregion

    #region class IHDDischargedMR
    /// <summary>
    /// The subtype needs its own [DataContract], because the serializer rejects a type that derives
    /// from a data-contract type without one. When an instance is sent where IHDBasicMRInfo is
    /// declared, the serializer must know it as a known type.
    /// </summary>
    [DataContract]
    public class IHDDischargedMR:IHDBasicMRInfo
    {
        #region Field
        /// <summary>
        /// This is the only member the subtype adds. On the wire it follows every base member.
        /// </summary>
        private string m_strDeptDischargeFrom;
        #endregion

        #region Properties
        /// <summary>
        ///  病人出院科室
        /// </summary>
        
        [DataMember]
        public string strDeptDischargeFrom
        {
            get { return m_strDeptDischargeFrom; }
            set { m_strDeptDischargeFrom = value; }
        }
        #endregion
    }
    #endregion

    #region class IHDDischargedMRlist
    /// <summary>
    /// This list holds IHDDischargedMR items rather than the base type, so its elements always
    /// include the discharge-from department. The lowercase "list" in its name is part of the
    /// contract name.
    /// </summary>
    [CollectionDataContract]
    public class IHDDischargedMRlist : IHDList<IHDDischargedMR>
    {

    }
    #endregion
}
