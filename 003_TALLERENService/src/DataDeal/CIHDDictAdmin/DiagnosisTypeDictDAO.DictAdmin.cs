using TALLEREN.DataModel;

namespace DataDeal.CIHDDictAdmin
{
    public partial class DiagnosisTypeDictDAO
    {
        /// <summary>
        /// 诊断类别字典，按序号排序
        /// </summary>
        public int GetDiagnosisTypeList(ref IHDDiagnosisTypeList clsListDiagnosisType)
        {
            return Fill(clsListDiagnosisType, Sql("SELECT serial_no, diagnosis_type, diagnosis_type_name, input_code FROM diagnosis_type_dict ORDER BY serial_no"), r =>
            {
                IHDDiagnosisType cls = new IHDDiagnosisType();
                cls.nSerialNo = N(r, "serial_no");
                cls.eDiagnosisType = E<IHDEnumDiagnosisType>(r, "diagnosis_type");
                cls.strDiagnosisTypeName = S(r, "diagnosis_type_name");
                cls.strInputCode = S(r, "input_code");
                return cls;
            });
        }
    }
}
