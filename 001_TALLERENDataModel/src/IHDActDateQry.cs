/*
 * Holds optional filter values for a query over clinical activity records: an activity-time range,
 * a modify-time range, an object identifier, a visit number and date, and a status code. Each
 * member is a get/set property over a private field and is marked as a data member, so the whole
 * object can be serialized as one data contract. Every criterion starts as null until a caller
 * sets it.
 */
using System;
using i4 = System.Int32;

namespace TALLEREN.DataModel
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public class IHDActDateQry : IHDBaseInfo
    {
        /// <summary>
        /// Every field starts null, so a criterion that was never set and one set back to null look
        /// the same to the reader. The From and To halves of each range are separate fields, stored
        /// exactly as given, and nothing here relates one to the other.
        /// </summary>
        private Nullable<DateTime> m_dtActTimeFrom = null;
        private Nullable<DateTime> m_dtActTimeTo = null;
        private string m_strObjectID = null;
        private Nullable<DateTime> m_dtModifyTimeFrom = null;
        private Nullable<DateTime> m_dtModifyTimeTo = null;
        private Nullable<i4> m_nVisitID = null;
        private Nullable<DateTime> m_dtVisitDate = null;
        private string m_strActStatusCode = null;
        /// <summary>
        /// 临床活动开始时间 From
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtActTimeFrom
        {
            get { return m_dtActTimeFrom; }
            set { m_dtActTimeFrom = value; }
        }
        /// <summary>
        /// 临床活动开始时间 To
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtActTimeTo
        {
            get { return m_dtActTimeTo; }
            set { m_dtActTimeTo = value; }
        }
        /// <summary>
        /// 对象创建人，如果是打开医嘱详细界面，赋值为orderNo_suborderNo；如果是系统用户，赋值为OperatorAct…操作员账号，如果是病人，则为病历号PatientAct，赋值为住院号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strObjectID
        {
            get { return m_strObjectID; }
            set { m_strObjectID = value; }
        }
        /// <summary>
        /// 修改时间 From
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtModifyTimeFrom
        {
            get { return m_dtModifyTimeFrom; }
            set { m_dtModifyTimeFrom = value; }
        }
        /// <summary>
        /// 修改时间 To
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtModifyTimeTo
        {
            get { return m_dtModifyTimeTo; }
            set { m_dtModifyTimeTo = value; }
        }
        /// <summary>
        /// 就诊号(Hips)
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<i4> nVisitID
        {
            get { return m_nVisitID; }
            set { m_nVisitID = value; }
        }
        /// <summary>
        /// 接收到院日期
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<DateTime> dtVisitDate
        {
            get { return m_dtVisitDate; }
            set { m_dtVisitDate = value; }
        }

        /// <summary>
        /// A free-text status filter that is null unless set. The class defines no list of allowed
        /// codes.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string strActStatusCode
        {
            get { return m_strActStatusCode; }
            set { m_strActStatusCode = value; }
        }

        /// <summary>
        /// This parameterless constructor does nothing, because every field already has a null
        /// initializer. DataContractSerializer does not call constructors when it rebuilds an
        /// instance, so setup added here would not run for deserialized objects.
        /// </summary>
        public IHDActDateQry()
        { 
        }
    }
}
