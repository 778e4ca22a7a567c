/*
 * Gives the critical-patient nursing plan entries a named list type; CollectionDataContract makes
 * the serializer write it as a sequence of IHDIllPatientNurseRecordPlan items, not as an object
 * with members.
 */
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Serialization;


namespace TALLEREN.DataModel
{
    /// <summary>
    /// 危重病人护理记录计划实体集合
    /// </summary>
    [CollectionDataContract]
    public class IHDIllPatientNurseRecordPlanList : IHDList<IHDIllPatientNurseRecordPlan>
    {
        public IHDIllPatientNurseRecordPlanList()
        {
        }
    }
}
