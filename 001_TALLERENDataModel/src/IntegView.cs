using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检索入参类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class ActIndexQry {
        /// <summary>
        /// 操作代码集
        /// </summary>
        [DataMemberAttribute]
        public string[] ActCodes;

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActEndTime;

        /// <summary>
        /// 院区代码
        /// </summary>
        [DataMemberAttribute]
        public string HospitalCode;

        /// <summary>
        /// 不需要包含的院区代码
        /// </summary>
        [DataMemberAttribute]
        public string HospitalCodeNotInclude;

        /// <summary>
        /// 院区名称
        /// </summary>
        [DataMemberAttribute]
        public string HospitalName;

        /// <summary>
        /// 院区病人标识
        /// </summary>
        [DataMemberAttribute]
        public string PatLocalID;

        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int? VisitID;

        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime? VisitDate;

        /// <summary>
        /// 事件级别
        /// </summary>
        [DataMemberAttribute]
        public DisplayLevel EventLevel;
    }

    /// <summary>
    /// 检索视图返回类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class IntegViewActIndex
    {
        /// <summary>
        /// 序号(用于区分和绑定事件)
        /// </summary>
        [DataMemberAttribute]
        public long SerialNo;

        /// <summary>
        /// 操作代码
        /// </summary>
        [DataMemberAttribute]
        public string ActCode;

        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActTime;

        /// <summary>
        /// 操作结束时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActEndTime;

        /// <summary>
        /// 院区代码
        /// </summary>
        [DataMemberAttribute]
        public string HospitalCode;

        /// <summary>
        /// 院区名称
        /// </summary>
        [DataMemberAttribute]
        public string Hospital;

        /// <summary>
        /// 院区别名
        /// </summary>
        [DataMemberAttribute]
        public string HospitalAlias;

        /// <summary>
        /// 院区病人标识
        /// </summary>
        [DataMemberAttribute]
        public string PatLocalID;

        /// <summary>
        /// 患者ID
        /// </summary>
        [DataMemberAttribute]
        public string PatID;

        /// <summary>
        /// 就诊时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? VisitDateTime;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int? VisitID;

        /// <summary>
        /// 对象描述
        /// </summary>
        [DataMemberAttribute]
        public string Subject;

        /// <summary>
        /// 检验状态
        /// </summary>
        [DataMemberAttribute]
        public string LabTestState;

        /// <summary>
        /// 检查状态
        /// </summary>
        [DataMemberAttribute]
        public string ExamState;

        /// <summary>
        /// 手术标志状态
        /// </summary>
        [DataMemberAttribute]
        public string OperationState;

        /// <summary>
        /// 操作详情
        /// </summary>
        [DataMemberAttribute]
        public List<string> ActDepictList = new List<string>();

        /// <summary>
        /// 检索扩展值
        /// </summary>
        [DataMemberAttribute]
        public List<string> IndexExList = new List<string>();
    }

    /// <summary>
    /// 检索类列表
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    public class ActIndexList : List<IntegViewActIndex>
    {
    }

    /// <summary>
    /// 操作详情列表
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    public class ActDetailList : List<string>
    {
    }

    /// <summary>
    /// 操作索引详情
    /// </summary> 
    [Serializable]
    [DataContractAttribute]
    public class ActIndexInfo
    {
        /// <summary>
        /// 操作代码
        /// </summary>
        [DataMemberAttribute]
        public string ActCode;

        /// <summary>
        /// 操作描述
        /// </summary>
        [DataMemberAttribute]
        public string ActDepict;

        /// <summary>
        /// 操作时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActTime;

        /// <summary>
        /// 操作结束时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActEndTime;

        /// <summary>
        /// 对象ID
        /// </summary>
        [DataMemberAttribute]
        public string SubjectID;

        /// <summary>
        /// 对象描述
        /// </summary>
        [DataMemberAttribute]
        public string Subject;

        /// <summary>
        /// 客体ID
        /// </summary>
        [DataMemberAttribute]
        public string ObjectID;

        /// <summary>
        /// 客体描述
        /// </summary>
        [DataMemberAttribute]
        public string Object;

        /// <summary>
        /// 位置描述
        /// </summary>
        [DataMemberAttribute]
        public string ActLocation;

        /// <summary>
        /// 索引1
        /// </summary>
        [DataMemberAttribute]
        public string Index1;

        /// <summary>
        /// 索引2
        /// </summary>
        [DataMemberAttribute]
        public string Index2;

        /// <summary>
        /// 索引3
        /// </summary>
        [DataMemberAttribute]
        public string Index3;

        /// <summary>
        /// 就诊次
        /// </summary>
        [DataMemberAttribute]
        public int? VisitID;

        /// <summary>
        /// 就诊日期
        /// </summary>
        [DataMemberAttribute]
        public DateTime? VisitDate;

        /// <summary>
        /// 操作主题
        /// </summary>
        [DataMemberAttribute]
        public string ActTitle;

        /// <summary>
        /// 操作关键词
        /// </summary>
        [DataMemberAttribute]
        public string ActKeyWord;

        /// <summary>
        /// 操作状态描述
        /// </summary>
        [DataMemberAttribute]
        public string ActStausDepict;
    }

    /// <summary>
    /// 操作索引详情列表
    /// </summary>
    [Serializable]
    [CollectionDataContractAttribute]
    public class ActIndexInfoList : List<ActIndexInfo>
    {

    }

    /// <summary>
    /// 操作轨迹查询类
    /// </summary>
    [Serializable]
    [DataContractAttribute]
    public class ActQry
    {
        /// <summary>
        /// 操作代码集合
        /// </summary>
        [DataMemberAttribute]
        public string[] ActCodes;

        /// <summary>
        /// 开始时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActTime;

        /// <summary>
        /// 结束时间
        /// </summary>
        [DataMemberAttribute]
        public DateTime? ActEndTime;

        /// <summary>
        /// 对象ID
        /// </summary>
        [DataMemberAttribute]
        public string ObjectID;
    }
}
