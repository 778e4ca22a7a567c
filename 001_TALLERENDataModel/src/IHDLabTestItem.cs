/*
 * Carries one result line of a lab test or examination as a data contract, and IHDLabTestItemList
 * sends the lines of a test together. Lines of one test share strTestNo and differ by nItemNo,
 * though neither is checked for uniqueness here. Each property passes its private field through
 * unchanged.
 */
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    /// <summary>
    /// 检验检查结果单元数据交换类
    /// </summary>
    [DataContract]
    public class IHDLabTestItem: IHDBaseInfo
    {
        private string m_strTestNo;
        /// <summary>
        /// 检验号/检查号
        /// </summary>
        [DataMember]
        public string strTestNo
        {
            get { return m_strTestNo; }
            set { m_strTestNo = value; }
        }
        private int? m_nItemNo;
        /// <summary>
        /// 检验项目序号
        /// </summary>
        [DataMember]
        public int? nItemNo
        {
            get { return m_nItemNo; }
            set { m_nItemNo = value; }
        }
        private string m_strItemName;
        /// <summary>
        /// 检验项目名称
        /// </summary>
        [DataMember]
        public string strItemName
        {
            get { return m_strItemName; }
            set { m_strItemName = value; }
        }
        private string m_strItemCode;
        /// <summary>
        /// 检验项目代码
        /// </summary>
        [DataMember]
        public string strItemCode
        {
            get { return m_strItemCode; }
            set { m_strItemCode = value; }
        }
        /// <summary>
        /// From here on the backing fields drop the str prefix of their properties. Only the
        /// property names reach the serialized form.
        /// </summary>
        private string m_AbnormalIndicator;
        /// <summary>
        /// 检验项目结果异常标识
        /// </summary>
        [DataMember]
        public string strAbnormalIndicator
        {
            get { return m_AbnormalIndicator; }
            set { m_AbnormalIndicator = value; }
        }
        /// <summary>
        /// The result is a string, so numeric and descriptive results share one member, and a
        /// number has to be parsed before it can be compared.
        /// </summary>
        private string m_Result;
        /// <summary>
        /// 检验项目结果
        /// </summary>
        [DataMember]
        public string strResult
        {
            get { return m_Result; }
            set { m_Result = value; }
        }
        private string m_Units;
        /// <summary>
        /// 检验项目结果单位
        /// </summary>
        [DataMember]
        public string strUnits
        {
            get { return m_Units; }
            set { m_Units = value; }
        }
        /// <summary>
        /// The class only stores this text and does not build it from strResult and strUnits. It
        /// stays null unless something assigns it.
        /// </summary>
        private string m_PrintContext;
        /// <summary>
        /// 打印内容。当检验项目为描述性结果时，该值为检验结果值，否则由系统自动生成，包括数值及单位。
        /// </summary>
        [DataMember]
        public string strPrintContext
        {
            get { return m_PrintContext; }
            set { m_PrintContext = value; }
        }
    }
}
