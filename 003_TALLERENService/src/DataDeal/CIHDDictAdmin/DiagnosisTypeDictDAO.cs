/*
 * Loads the whole diagnosis type dictionary into the caller's list, turning each row into an
 * IHDDiagnosisType with its serial number, type, name and input code.
 */
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    /// <summary>
    /// DiagnosisTypeDictDAO：数据访问
    /// </summary>
    public class DiagnosisTypeDictDAO : DAOBase
    {
        public DiagnosisTypeDictDAO(ISession session) : base(session) { }

        /// <summary>
        /// 诊断类别字典，按序号排序
        /// </summary>
        public int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType)
        {
            // No filter is applied, so every row is returned, ordered by serial_no.
            return Fill(clsListDiagnosisType, Sql("SELECT serial_no, diagnosis_type, diagnosis_type_name, input_code FROM diagnosis_type_dict ORDER BY serial_no"), clsRow =>
            {
                IHDDiagnosisType cls = new IHDDiagnosisType();
                cls.nSerialNo = ReadInt(clsRow, "serial_no");
                // The diagnosis_type column is converted into IHDEnumDiagnosisType rather than
                // kept as text.
                cls.eDiagnosisType = ReadEnum<IHDEnumDiagnosisType>(clsRow, "diagnosis_type");
                cls.strDiagnosisTypeName = ReadString(clsRow, "diagnosis_type_name");
                cls.strInputCode = ReadString(clsRow, "input_code");
                return cls;
            });
        }
    }
}
