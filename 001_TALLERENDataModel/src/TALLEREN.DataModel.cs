/*
 * Defines serializable data-transfer records for lab report items, price-adjustment and
 * special-charge rules, current prices, exam appointments, bed dictionaries, toolbar shortcuts,
 * item lookup configuration and in-hospital patient summaries, several with a matching list type.
 * Every record derives from IHDBaseInfo and exposes private fields only through plain get/set
 * properties marked as data members. The data contract serializer therefore moves values in and
 * out with no conversion, defaulting or validation. Most scalar members are nullable, so a missing
 * value stays null instead of collapsing to zero or a default date. The list classes add no
 * members; each gives a sequence of records its own collection contract, and two records create a
 * nested list in a field initializer.
 */
using System;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验报表项目顶层类
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDLabReportItem : IHDBaseInfo
    {
        /// <summary>
        /// Null is the starting state for every field here. The data contract serializer does not
        /// run field initializers when it deserializes, but it also leaves absent members at null.
        /// Objects built with new and objects read from a payload that omits a member therefore
        /// agree.
        /// </summary>
        private String m_strItemCode = null;		// 项目字典
        private String m_strItemName = null;		// 项目名称
        private String m_strResultType = null;		// 结果类型
        /// <summary>
        /// The lower and upper limits are independent nullable doubles. Nothing here checks that
        /// the lower bound is below the upper one, so a pair such as 5.5 and 3.5 is stored exactly
        /// as given. Either side may be null on its own.
        /// </summary>
        private Double? m_dLowerLimit = null;		// 正常低限
        private Double? m_dUpperLimit = null;		// 正常高限
        private String m_strUnits = null;			// 单位
        private String m_strPrintContext = null;	// 打印名称
        /// <summary>
        /// The increment has no link to the limits. For example, limits of 3.5 and 5.5 with an
        /// increment of 0.1 remain three separate values, and no code in this class rounds or steps
        /// a result by the increment.
        /// </summary>
        private Double? m_dMiniIncrement = null;	// 最小增量
        private String m_strNotes = null;			// 注释
        /// <summary>
        /// The default value is kept as text, like the result type, not as a number. This class
        /// never parses it or compares it with the limits.
        /// </summary>
        private String m_strDefaultValue = null;	// 默认值
        #region 公共属性
        /// <summary>
        /// 项目字典
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemCode
        {
            // The data member attribute sits on the property, not the field, so the property name
            // becomes the serialized element name. Renaming strItemCode changes the wire contract
            // and breaks peers that still send the old name.
            get { return m_strItemCode; }
            // The serializer writes through this setter when reading a payload, so a data member
            // property needs both accessors. Removing the setter makes the serializer reject the
            // type.
            set { m_strItemCode = value; }
        }

        /// <summary>
        /// 项目名称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        /// <summary>
        /// 结果类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strResultType
        {
            // The result type is free text, and nothing here restricts it to a fixed set of codes.
            get { return m_strResultType; }
            set { m_strResultType = value; }
        }

        /// <summary>
        /// 正常低限
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dLowerLimit
        {
            // Null is distinct from 0.0 here. A lower limit of 0 is a real bound, while null means
            // no bound was supplied. Reading Value on a null limit throws, so callers test
            // HasValue first.
            get { return m_dLowerLimit; }
            set { m_dLowerLimit = value; }
        }

        /// <summary>
        /// 正常高限
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dUpperLimit
        {
            get { return m_dUpperLimit; }
            set { m_dUpperLimit = value; }
        }

        /// <summary>
        /// 单位
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strUnits
        {
            // Units travel as a separate string and are never applied to the limits or the
            // increment here. The numbers carry no unit of their own.
            get { return m_strUnits; }
            set { m_strUnits = value; }
        }

        /// <summary>
        /// 打印名称
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strPrintContext
        {
            // The print name is stored apart from strItemName, so the two can differ, and neither
            // is derived from the other.
            get { return m_strPrintContext; }
            set { m_strPrintContext = value; }
        }

        /// <summary>
        /// 最小增量
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dMiniIncrement
        {
            get { return m_dMiniIncrement; }
            set { m_dMiniIncrement = value; }
        }

        /// <summary>
        /// 注释
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strNotes
        {
            get { return m_strNotes; }
            set { m_strNotes = value; }
        }

        /// <summary>
        /// 默认值
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strDefaultValue
        {
            // The setter stores null or empty text as given. No default is substituted when the
            // value is missing.
            get { return m_strDefaultValue; }
            set { m_strDefaultValue = value; }
        }
        #endregion
    }	// end of "public class IHDLabReportItem : IHDBaseInfo"

    /// <summary>
    /// 检验报表项目顶层类List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContract]
    public class IHDLabReportItemList : IHDList<IHDLabReportItem>
    {
    }	// end of "public class IHDLabReportItemList : IHDList<IHDLabReportItem>"
	
	/// <summary>
    /// 调价政策
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDChangePriceSchedule : IHDBaseInfo
    {
        /// <summary>
        /// These fields have no initializer, which gives the same null start as the explicit "=
        /// null" form used in IHDLabReportItem.
        /// </summary>
        private String m_strChargeType;                      //调价收费类型
        /// <summary>
        /// The coefficient is kept as two nullable ints rather than one ratio. A coefficient of 3/4
        /// travels as 3 and 4, and a value like 1/3 is carried without rounding. No division
        /// happens in this class, so a zero or null denominator is accepted and stored.
        /// </summary>
        private int? m_nPriceCoeffNumerator;                 //调价系数分子
        private int? m_nPriceCoeffDenominator;               //调价系数分母
        /// <summary>
        /// The indicator is a nullable int, not an enum, so any integer value is accepted
        /// unchanged.
        /// </summary>
        private int? m_nChargeSpecialIndicator;              //特殊备注标记
        #region 公共属性
        /// <summary>
        /// 调价收费类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        /// <summary>
        /// 调价系数分子
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nPriceCoeffNumerator
        {
            // Either half of the fraction can be set without the other. A consumer reading the
            // pair has to handle the case where one side is null while the other has a value.
            get { return m_nPriceCoeffNumerator; }
            set { m_nPriceCoeffNumerator = value; }
        }
        /// <summary>
        /// 调价系数分母
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nPriceCoeffDenominator
        {
            get { return m_nPriceCoeffDenominator; }
            set { m_nPriceCoeffDenominator = value; }
        }
        /// <summary>
        /// 特殊备注标记
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nChargeSpecialIndicator
        {
            get { return m_nChargeSpecialIndicator; }
            set { m_nChargeSpecialIndicator = value; }
        }
        #endregion
    }
    /// <summary>
    /// 特殊政策例外清单
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDChargeSpecialExcept : IHDBaseInfo
    {
        /// <summary>
        /// IHDChargeSpecialExcept and IHDChargeSpecialItem declare the same seven members with the
        /// same names and types. Each class name still becomes its own data contract name, so a
        /// payload of one cannot be read as the other. Moving data between them means copying it
        /// member by member.
        /// </summary>
        private String m_strChargeType;                      //收费类型
        /// <summary>
        /// This is a nullable enum: null means no item class was set. A set value is written by its
        /// member name, not its number.
        /// </summary>
        private IHDEnumChargeItemClass? m_eChargeItemClass;             //收费项目类型
        private String m_strItemCode;                        //收费项目编码
        private String m_strItemSpec;                        //项目规格
        /// <summary>
        /// The proportion uses the same two-integer shape as the price coefficient, so a share of 1
        /// in 2 travels as 1 and 2. Nothing checks the range, the sign, or a zero denominator.
        /// </summary>
        private int? m_nProportionNumerator;                 //比例分子
        private int? m_nProportionDenominator;               //比例分母
        /// <summary>
        /// The free limit is a nullable double independent of the proportion. Null differs from
        /// 0.0, which states a limit of zero.
        /// </summary>
        private double? m_dFreeLimit;                        //免费金额
        #region 公共属性
        /// <summary>
        /// 收费类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        /// <summary>
        /// 收费项目类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            // The getter returns the stored nullable enum as is. Callers must handle null before
            // switching on the value.
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// 项目规格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 比例分子
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nProportionNumerator
        {
            get { return m_nProportionNumerator; }
            set { m_nProportionNumerator = value; }
        }
        /// <summary>
        /// 比例分母
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nProportionDenominator
        {
            get { return m_nProportionDenominator; }
            set { m_nProportionDenominator = value; }
        }
        /// <summary>
        /// 免费金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? dFreeLimit
        {
            get { return m_dFreeLimit; }
            set { m_dFreeLimit = value; }
        }
        #endregion
    }
    /// <summary>
    /// 特殊收费项目
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDChargeSpecialItem : IHDBaseInfo
    {
        /// <summary>
        /// These fields mirror IHDChargeSpecialExcept one for one. A change to either class's
        /// members does not carry over to the other.
        /// </summary>
        private String m_strChargeType;                      //收费类型
        private IHDEnumChargeItemClass? m_eChargeItemClass;             //收费项目类型
        private String m_strItemCode;                        //收费项目编码
        private String m_strItemSpec;                        //项目规格
        /// <summary>
        /// Same numerator and denominator pair as in the exception record, and equally unchecked
        /// here.
        /// </summary>
        private int? m_nProportionNumerator;                 //比例分子
        private int? m_nProportionDenominator;               //比例分母
        private double? m_dFreeLimit;                        //免费金额
        #region 公共属性
        /// <summary>
        /// 收费类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }
        /// <summary>
        /// 收费项目类型
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public IHDEnumChargeItemClass? eChargeItemClass
        {
            get { return m_eChargeItemClass; }
            set { m_eChargeItemClass = value; }
        }
        /// <summary>
        /// 收费项目编码
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// 项目规格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strItemSpec
        {
            get { return m_strItemSpec; }
            set { m_strItemSpec = value; }
        }
        /// <summary>
        /// 比例分子
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nProportionNumerator
        {
            get { return m_nProportionNumerator; }
            set { m_nProportionNumerator = value; }
        }
        /// <summary>
        /// 比例分母
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nProportionDenominator
        {
            get { return m_nProportionDenominator; }
            set { m_nProportionDenominator = value; }
        }
        /// <summary>
        /// 免费金额
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public double? dFreeLimit
        {
            get { return m_dFreeLimit; }
            set { m_dFreeLimit = value; }
        }
        #endregion
    }
	  /// <summary>
    /// 检验单项价格表视图
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDCurrentPrices : IHDBaseInfo
    {
        /// <summary>
        /// The three prices are separate nullable doubles, and none is derived from another.
        /// Setting dPrice leaves dForeignerPrice and dPreferPrice null until each is set itself.
        /// </summary>
        private Double? m_dPrice = null; //价格
        private Double? m_dForeignerPrice = null; //外宾价格
        private Double? m_dPreferPrice = null;    //优惠价格
        #region 公共属性
        /// <summary>
        /// 价格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dPrice
        {
            // Null here means no price was supplied, while 0.0 is a real zero price. Reading Value
            // on a null price throws, so callers test HasValue first.
            get { return m_dPrice; }
            set { m_dPrice = value; }
        }

        /// <summary>
        /// 外宾价格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dForeignerPrice
        {
            get { return m_dForeignerPrice; }
            set { m_dForeignerPrice = value; }
        }

        /// <summary>
        /// 优惠价格
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Double? dPreferPrice
        {
            get { return m_dPreferPrice; }
            set { m_dPreferPrice = value; }
        }

        #endregion
    }
	 /// <summary>
    /// 检验单项价格表视图
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDCurrentPricesList : IHDList<IHDCurrentPrices>
    {
    }
	/// <summary>
    /// 预约单中的检查项目
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDPatExamAppoint : IHDBaseInfo
    {
        /// <summary>
        /// Each field here backs the property below that has the same name without the m_ prefix.
        /// No field is computed from another.
        /// </summary>
        private String m_strExamNo;
        private String m_strReqDept;
        /// <summary>
        /// The bed number is a nullable int, while strBedLabel holds separate text. The two are set
        /// independently and can disagree.
        /// </summary>
        private Int32? m_nBedNo;
        private String m_strPatientID;
        private String m_strInpNo;
        private String m_strName;
        private String m_strSex;
        /// <summary>
        /// A nullable DateTime lets an unknown birth date stay null rather than falling back to
        /// DateTime.MinValue.
        /// </summary>
        private DateTime? m_dtDateOfBirth;
        private String m_strExamClass;
        private String m_strExamSubClass;
        /// <summary>
        /// The request time and the scheduled date are separate values. Nothing checks that the
        /// scheduled date comes after the request.
        /// </summary>
        private DateTime? m_dtReqDateTime;
        private DateTime? m_dtScheduledDate;
        private String m_strDeptName;
        private String m_strNotice;
        private String m_strBedLabel;
        /// <summary>
        /// The property eReultStatus carries this value. Its spelling is the serialized element
        /// name, so it must stay as written for peers to match.
        /// </summary>
        private IHDEnumResultStatus? m_eReultStatus;

        /// <summary>
        /// No data contract in this document sets a Name or Namespace. Serialized names come from
        /// class and property names, and the namespace comes from TALLEREN.DataModel, so renaming
        /// or moving a type changes its contract.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public String strExamNo
        {
            get { return m_strExamNo; }
            set { m_strExamNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strReqDept
        {
            get { return m_strReqDept; }
            set { m_strReqDept = value; }
        }

        /// <summary>
        /// The property exposes the nullable bed number directly. A payload without it leaves null,
        /// not 0.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public Int32? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strExamClass
        {
            get { return m_strExamClass; }
            set { m_strExamClass = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strExamSubClass
        {
            get { return m_strExamSubClass; }
            set { m_strExamSubClass = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtReqDateTime
        {
            get { return m_dtReqDateTime; }
            set { m_dtReqDateTime = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtScheduledDate
        {
            get { return m_dtScheduledDate; }
            set { m_dtScheduledDate = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strNotice
        {
            get { return m_strNotice; }
            set { m_strNotice = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public String strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDEnumResultStatus? eReultStatus
        {
            get { return m_eReultStatus; }
            set { m_eReultStatus = value; }
        }

        /// <summary>
        /// The initializer gives an empty list to objects created with new, but the serializer
        /// skips it on deserialization. If the payload carries no clsListExamItem element, the
        /// property reads null, so received objects need a null check before iterating.
        /// </summary>
        private IHDPatExamItemList m_clsListExamItem = new IHDPatExamItemList();
        [System.Runtime.Serialization.DataMember]
        public IHDPatExamItemList clsListExamItem
        {
            get { return m_clsListExamItem; }
            // The setter replaces the list reference outright, null included. The previous list is
            // neither copied nor cleared.
            set { m_clsListExamItem = value; }
        }
    } // end of "public class IHDPatExamAppoint : IHDBaseInfo"
    /// <summary>
    /// 待床病人列表
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDWaitBedPatsList : IHDList<IHDWaitBedPats>
    {
    }	// end of "public class IHDWaitBedPatsList : IHDList<IHDWaitBedPats>"
	    /// <summary>
    /// 床位类型
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDBedClass : IHDBaseInfo
    {
        /// <summary>
        /// The serial number is nullable and not checked for uniqueness, so two bed classes may
        /// carry the same value.
        /// </summary>
        private int? m_nSerialNo;
        /// <summary>
        /// The code and the name are plain strings, and no link between them is enforced.
        /// </summary>
        private string m_strBedClassCode;
        private string m_strBedClassName;
        /// <summary>
        /// The input code is stored as given; nothing here builds it from the name.
        /// </summary>
        private string m_strInputCode;

        [System.Runtime.Serialization.DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedClassCode
        {
            get { return m_strBedClassCode; }
            set { m_strBedClassCode = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedClassName
        {
            get { return m_strBedClassName; }
            set { m_strBedClassName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }	// end of "public class IHDBedClass : IHDBaseInfo"

    /// <summary>
    /// 床位类型
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDBedClassList : IHDList<IHDBedClass>
    {
    }	// end of "public class IHDBedClassList : IHDList<IHDBedClass>"
	/// <summary>
    /// 工具栏快捷方式
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDToolbarShortcut : IHDBaseInfo
    {
        /// <summary>
        /// Despite its str prefix, this field and the strShortcutId property hold a nullable int.
        /// Callers assign and read an int?, and the value is serialized as a number.
        /// </summary>
        private int? m_strShortcutId;
        private string m_strEmpNo;
        private string m_strShortcutName;
        private string m_strMenuId;
        /// <summary>
        /// The executable path is held as text. It is not checked for existence or format here.
        /// </summary>
        private string m_strLocalcomputerExePath;
        /// <summary>
        /// nOrderBy is only data. Nothing in this class sorts by it, so consumers apply any
        /// ordering themselves.
        /// </summary>
        private int? m_nOrderBy;
        /// <summary>
        /// The toolbar type and role type are nullable ints rather than enums, so any integer is
        /// accepted.
        /// </summary>
        private int? m_nUsertoolbarType;
        private int? m_nUserRoleType;

        [System.Runtime.Serialization.DataMember]
        public int? strShortcutId
        {
            get { return m_strShortcutId; }
            set { m_strShortcutId = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strEmpNo
        {
            get { return m_strEmpNo; }
            set { m_strEmpNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strShortcutName
        {
            get { return m_strShortcutName; }
            set { m_strShortcutName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strMenuId
        {
            get { return m_strMenuId; }
            set { m_strMenuId = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strLocalcomputerExePath
        {
            get { return m_strLocalcomputerExePath; }
            set { m_strLocalcomputerExePath = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nOrderBy
        {
            get { return m_nOrderBy; }
            set { m_nOrderBy = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nUsertoolbarType
        {
            get { return m_nUsertoolbarType; }
            set { m_nUsertoolbarType = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nUserRoleType
        {
            get { return m_nUserRoleType; }
            set { m_nUserRoleType = value; }
        }
    }	// end of "public class IHDToolbarShortcut : IHDBaseInfo"

	/// <summary>
    /// 工具栏快捷方式
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDToolbarShortcutList : IHDList<IHDToolbarShortcut>
    {
    }	// end of "public class IHDToolbarShortcutList : IHDList<IHDToolbarShortcut>"
	/// <summary>
    /// 床位类型
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDBedType : IHDBaseInfo
    {
        /// <summary>
        /// Each bed-type entry pairs a nullable serial number with an enum and its display text.
        /// </summary>
        private int? m_nSerialNo;
        /// <summary>
        /// The enum and strBedTypeName are independent. Setting eBedType does not update the name,
        /// and the name does not update the enum.
        /// </summary>
        private IHDEnumBedType? m_eBedType;
        private string m_strBedTypeName;
        private string m_strInputCode;

        [System.Runtime.Serialization.DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDEnumBedType? eBedType
        {
            get { return m_eBedType; }
            set { m_eBedType = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedTypeName
        {
            get { return m_strBedTypeName; }
            set { m_strBedTypeName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }	// end of "public class IHDBedType : IHDBaseInfo"

    /// <summary>
    /// 床位类型
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDBedTypeList : IHDList<IHDBedType>
    {
    }	// end of "public class IHDBedTypeList : IHDList<IHDBedType>"
	/// <summary>
    /// 床位类别
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDBedApprovedType : IHDBaseInfo
    {
        private int? m_nSerialNo;
        /// <summary>
        /// This follows the same enum-plus-name pairing as IHDBedType, with no link kept between
        /// m_eBedApprovedType and m_strBedApprovedTypeName.
        /// </summary>
        private IHDEnumBedApprovedType? m_eBedApprovedType;
        private string m_strBedApprovedTypeName;
        private string m_strInputCode;

        [System.Runtime.Serialization.DataMember]
        public int? nSerialNo
        {
            get { return m_nSerialNo; }
            set { m_nSerialNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDEnumBedApprovedType? eBedApprovedType
        {
            get { return m_eBedApprovedType; }
            set { m_eBedApprovedType = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedApprovedTypeName
        {
            get { return m_strBedApprovedTypeName; }
            set { m_strBedApprovedTypeName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }	// end of "public class IHDBedApprovedType : IHDBaseInfo"

    /// <summary>
    /// 床位类别
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDBedApprovedTypeList : IHDList<IHDBedApprovedType>
    {
    }	// end of "public class IHDBedApprovedTypeList : IHDList<IHDBedApprovedType>"
	/// <summary>
    /// 床位变更记录
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDChangeBed : IHDBaseInfo
    {
        /// <summary>
        /// Unlike the other bed numbers in this document, this one is a plain int. A new object
        /// starts at 0, and a payload lacking the member also leaves 0, so 0 cannot be told apart
        /// from no value.
        /// </summary>
        private int m_nBedNo;
        /// <summary>
        /// The ward code is plain text, stored alongside the bed number with no check that the pair
        /// exists.
        /// </summary>
        private string m_strWardCode;

        [System.Runtime.Serialization.DataMember]
        public int nBedNo
        {
            // The getter never returns null. The only unset state this property can express is 0.
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strWardCode
        {
            get { return m_strWardCode; }
            set { m_strWardCode = value; }
        }
    }	// end of "public class IHDChangeBed : IHDBaseInfo"

    /// <summary>
    /// 床位变更记录
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDChangeBedList : IHDList<IHDChangeBed>
    {
    }	// end of "public class IHDChangeBedList : IHDList<IHDChangeBed>"
	/// <summary>
    /// 项目查询
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDItemInfo : IHDBaseInfo
    {
        /// <summary>
        /// These records are what IHDItemInfoList holds, and IHDCodeConfig carries one such list in
        /// clsListItemInfo.
        /// </summary>
        private string m_strItemCode;
        private string m_strItemName;
        private string m_strInputCode;

        [System.Runtime.Serialization.DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strInputCode
        {
            get { return m_strInputCode; }
            set { m_strInputCode = value; }
        }
    }	// end of "public class IHDItemInfo : IHDBaseInfo"

    /// <summary>
    /// 项目查询
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDItemInfoList : IHDList<IHDItemInfo>
    {
    }	// end of "public class IHDItemInfoList : IHDList<IHDItemInfo>"
	/// <summary>
    /// 项目查询编码配置
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDCodeConfig : IHDBaseInfo
    {
        /// <summary>
        /// The three length settings are nullable ints. Nothing here truncates strings to them or
        /// checks that they are positive.
        /// </summary>
        private int? m_nStdCodeLength;
        private int? m_nTextLength;
        private int? m_nOuterCodeLength;
        /// <summary>
        /// The table name, filter and field names are plain strings. This class neither validates
        /// them nor builds anything from them.
        /// </summary>
        private string m_strDictTableName;
        private string m_strDataFilter;
        private string m_strOutCodeField;
        private string m_strTextField;
        private string m_strSTDCodeField;
        /// <summary>
        /// This initializer behaves like the one in IHDPatExamAppoint: the list is empty after new
        /// but may be null after deserialization if the payload omits it.
        /// </summary>
        private IHDItemInfoList m_clsListItemInfo = new IHDItemInfoList();

        [System.Runtime.Serialization.DataMember]
        public int? nStdCodeLength
        {
            get { return m_nStdCodeLength; }
            set { m_nStdCodeLength = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nTextLength
        {
            get { return m_nTextLength; }
            set { m_nTextLength = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nOuterCodeLength
        {
            get { return m_nOuterCodeLength; }
            set { m_nOuterCodeLength = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDictTableName
        {
            get { return m_strDictTableName; }
            set { m_strDictTableName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDataFilter
        {
            get { return m_strDataFilter; }
            set { m_strDataFilter = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strOutCodeField
        {
            get { return m_strOutCodeField; }
            set { m_strOutCodeField = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strTextField
        {
            get { return m_strTextField; }
            set { m_strTextField = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strSTDCodeField
        {
            get { return m_strSTDCodeField; }
            set { m_strSTDCodeField = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDItemInfoList clsListItemInfo
        {
            get { return m_clsListItemInfo; }
            // Assigning here swaps the whole list reference. Items already in the old list are not
            // merged into the new one.
            set { m_clsListItemInfo = value; }
        }
    }	// end of "public class IHDCodeConfig : IHDBaseInfo"
	   /// <summary>
    /// 在院病人综合信息实体
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public class IHDPatInHospitalSyntheticInfo : IHDBaseInfo
    {
        /// <summary>
        /// The visit id and bed number are nullable ints, so a patient record may arrive without
        /// either.
        /// </summary>
        private int? m_nVisitId;
        private int? m_nBedNo;
        private string m_strName;
        private string m_strSex;
        private DateTime? m_dtDateOfBirth;
        private string m_strChargeType;
        private string m_strMailingAddress;
        private string m_strNextOfKin;
        private string m_strPatientID;
        private string m_strInpNo;
        /// <summary>
        /// The admission time and the ward admission time in m_dtAdmWardDateTime are independent.
        /// Nothing orders or compares them.
        /// </summary>
        private DateTime? m_dtAdmissionDateTime;
        private string m_strDoctorInCharge;
        /// <summary>
        /// Prepayments, total charges and total costs are separate nullable doubles, and no balance
        /// is computed here. For example, prepayments of 1000 and charges of 800 leave any 200
        /// difference for the consumer to work out.
        /// </summary>
        private Double? m_dPrepayments;
        /// <summary>
        /// The condition is held twice, as the enum here and as text in m_strPatCondition. Their
        /// setters are independent, so a sender fills both if receivers read both.
        /// </summary>
        private IHDEnumPatientStatus? m_ePatCondition;
        private string m_strPatCondition;
        /// <summary>
        /// The nursing class follows the same enum-plus-text pairing, with m_strNursingClass set on
        /// its own.
        /// </summary>
        private IHDEnumNursingClass? m_eNursingClass;
        private string m_strNursingClass;
        private string m_strDeptCode;
        private string m_strDeptName;
        private DateTime? m_dtAdmWardDateTime;
        private string m_strUnitInContract;
        /// <summary>
        /// The bed class code and its name sit side by side without any lookup, so changing one
        /// leaves the other as it was.
        /// </summary>
        private string m_strBedClass;
        private string m_strBedClassName;
        private string m_strIdentity;
        private Double? m_dTotalCharges;
        private Double? m_dTotalCosts;
        private string m_strHomePhone;
        private string m_strBedLabel;
        private string m_strDiagnosis;

        /// <summary>
        /// No data member sets an Order. The serializer writes these members in alphabetical order,
        /// not in declaration order, so rearranging the declarations does not change the wire
        /// layout.
        /// </summary>
        [System.Runtime.Serialization.DataMember]
        public int? nVisitId
        {
            get { return m_nVisitId; }
            set { m_nVisitId = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public int? nBedNo
        {
            get { return m_nBedNo; }
            set { m_nBedNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strName
        {
            get { return m_strName; }
            set { m_strName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strSex
        {
            get { return m_strSex; }
            set { m_strSex = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtDateOfBirth
        {
            get { return m_dtDateOfBirth; }
            set { m_dtDateOfBirth = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strChargeType
        {
            get { return m_strChargeType; }
            set { m_strChargeType = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strMailingAddress
        {
            get { return m_strMailingAddress; }
            set { m_strMailingAddress = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strNextOfKin
        {
            get { return m_strNextOfKin; }
            set { m_strNextOfKin = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strPatientID
        {
            get { return m_strPatientID; }
            set { m_strPatientID = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strInpNo
        {
            get { return m_strInpNo; }
            set { m_strInpNo = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtAdmissionDateTime
        {
            get { return m_dtAdmissionDateTime; }
            set { m_dtAdmissionDateTime = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDoctorInCharge
        {
            get { return m_strDoctorInCharge; }
            set { m_strDoctorInCharge = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public Double? dPrepayments
        {
            // Prepayments are returned as stored, and a null value stays null rather than becoming
            // 0.
            get { return m_dPrepayments; }
            set { m_dPrepayments = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDEnumPatientStatus? ePatCondition
        {
            // The enum getter can return null, independently of whether strPatCondition holds
            // text.
            get { return m_ePatCondition; }
            set { m_ePatCondition = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strPatCondition
        {
            get { return m_strPatCondition; }
            set { m_strPatCondition = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public IHDEnumNursingClass? eNursingClass
        {
            get { return m_eNursingClass; }
            set { m_eNursingClass = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strNursingClass
        {
            get { return m_strNursingClass; }
            set { m_strNursingClass = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDeptCode
        {
            get { return m_strDeptCode; }
            set { m_strDeptCode = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDeptName
        {
            get { return m_strDeptName; }
            set { m_strDeptName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public DateTime? dtAdmWardDateTime
        {
            get { return m_dtAdmWardDateTime; }
            set { m_dtAdmWardDateTime = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strUnitInContract
        {
            get { return m_strUnitInContract; }
            set { m_strUnitInContract = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedClass
        {
            get { return m_strBedClass; }
            set { m_strBedClass = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedClassName
        {
            get { return m_strBedClassName; }
            set { m_strBedClassName = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strIdentity
        {
            get { return m_strIdentity; }
            set { m_strIdentity = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public Double? dTotalCharges
        {
            // Total charges are stored, not summed. The getter returns whatever the sender set,
            // which may be null.
            get { return m_dTotalCharges; }
            set { m_dTotalCharges = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public Double? dTotalCosts
        {
            get { return m_dTotalCosts; }
            set { m_dTotalCosts = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strHomePhone
        {
            get { return m_strHomePhone; }
            set { m_strHomePhone = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strBedLabel
        {
            get { return m_strBedLabel; }
            set { m_strBedLabel = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public string strDiagnosis
        {
            // The diagnosis is free text with no length or format check in this class.
            get { return m_strDiagnosis; }
            set { m_strDiagnosis = value; }
        }
    }	// end of "public class IHDPatInHospitalSyntheticInfo"

    /// <summary>
    /// 在院病人综合信息实体List
    /// </summary>
    [System.Runtime.Serialization.CollectionDataContractAttribute]
    public class IHDPatInHospitalSyntheticInfoList : IHDList<IHDPatInHospitalSyntheticInfo>
    {
    }	// end of "public class IHDPatInHospitalSyntheticInfoList : IHDList<IHDPatInHospitalSyntheticInfo>"
}
