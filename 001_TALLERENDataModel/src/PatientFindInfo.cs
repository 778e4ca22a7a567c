using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel {
    /// <summary>
    /// 入科信息类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class DeptAdmissionInfo {
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int  VisitID;

        /// <summary>
        /// 入科时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime DeptAdmissionTime;

        /// <summary>
        /// 病区名称
        /// </summary>
        [DataMemberAttribute]
        public String WardName;

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMemberAttribute]
        public String DeptName;

        /// <summary>
        /// 床号
        /// </summary>
        [DataMemberAttribute]
        public Int32? BedNo;

        /// <summary>
        /// 经管护士姓名
        /// </summary>
        [DataMemberAttribute]
        public String NurseName;
    }

    /// <summary>
    /// 转科信息类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class DeptTrasferInfo {
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int VisitID;

        /// <summary>
        /// 转科时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime DeptTrasferTime;

        /// <summary>
        /// 转科接受者所属病区名称
        /// </summary>
        [DataMemberAttribute]
        public String TrasferWardName;

        /// <summary>
        /// 转科接受者所属科室名称
        /// </summary>
        [DataMemberAttribute]
        public String TrasferDeptName;

        /// <summary>
        /// 转科接受者入科时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime DeptAdmissionTime;

        /// <summary>
        /// 转科接受者病区名称
        /// </summary>
        [DataMemberAttribute]
        public String WardName;

        /// <summary>
        /// 转科接受者科室名称
        /// </summary>
        [DataMemberAttribute]
        public String DeptName;

        /// <summary>
        /// 床号
        /// </summary>
        [DataMemberAttribute]
        public Int32? BedNo;

        ///转科接受者经管护士姓名
        [DataMemberAttribute]
        public String NurseName;
    }

    /// <summary>
    /// 出院信息类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class DischargeInfo {
        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int VisitID;

        /// <summary>
        /// 出院时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime DischargeTime;

        /// <summary>
        /// 病区名称
        /// </summary>
        [DataMemberAttribute]
        public String WardName;

        /// <summary>
        /// 科室名称
        /// </summary>
        [DataMemberAttribute]
        public String DeptName;

        /// <summary>
        /// 经管护士姓名
        /// </summary>
        [DataMemberAttribute]
        public String NurseName;
    }

    /// <summary>
    /// 就诊信息类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class VisitInfo {
        /// <summary>
        /// 门诊还是住院
        /// </summary>
        [DataMemberAttribute]
        public bool IsClinicVisit;

        /// <summary>
        /// 病人ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int VisitID;

        /// <summary>
        /// 接诊(入院/挂号)时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? VisitDateTime;

        /// <summary>
        /// 就诊科室
        /// </summary>
        [DataMemberAttribute]
        public String DeptName;

        /// <summary>
        /// 诊断
        /// </summary>
        [DataMemberAttribute]
        public string Diagnosis;
    }
    /// <summary>
    /// Collection contract for VisitInfo. Derives from List&lt;VisitInfo&gt; directly, like the
    /// other lists in this file, so it serializes as a plain repeated element and can be empty but
    /// never carries extra members of its own.
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    public class VisitInfoList : List<VisitInfo> {
    }

    #region 患者转科入科出院相关操作
    /// <summary>
    /// 患者动作查询入参实体.
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class ADTLogQry {
        /// <summary>
        /// 机构代码.
        /// </summary>
        [DataMemberAttribute]
        public string HospitalCode;

        /// <summary>
        /// 病人ID.
        /// </summary>
        [DataMemberAttribute]
        public string PatientID;

        /// <summary>
        /// 就诊次.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> VisitID;

        /// <summary>
        /// 动作代码列表.
        /// </summary>
        [DataMemberAttribute]
        public string[] ActionCodes;
    } // class ADTLogQry.

    /// <summary>
    /// 患者trasfer detail.
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class ADTLog {
        /// <summary>
        /// 就诊次.
        /// </summary>
        [DataMemberAttribute]
        public int VisitID;

        /// <summary>
        /// 患者操作时间.
        /// </summary>
        [DataMemberAttribute]
        public DateTime LogDateTime;

        /// <summary>
        /// 操作代码.
        /// </summary>
        [DataMemberAttribute]
        public string ActionCode;
    } // class ADTLog.

    /// <summary>
    /// 患者trasfer数据容器.
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    public class ADTLogList : List<ADTLog> {
    } // class ADTLogList.
    #endregion
}
