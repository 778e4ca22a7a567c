using System;
using System.Collections.Generic;
using TALLEREN.DataModel;
using TALLEREN.IService;
using TALLEREN.Service;
using Xunit;

namespace TALLEREN.Tests
{
    [Collection("host")]
    public class OutpTests
    {
        [Fact]
        public void PatMedrec_saves_updates_reads_and_lists_records()
        {
            T.Sql("DELETE FROM outp_medrec");
            IPatMedrecService c = T.Client<IPatMedrecService>(typeof(PatMedrecService));
            IHDOutpMedrec m = new IHDOutpMedrec();
            m.strPatientId = "P1";
            m.nOutpId = 2;
            m.strSymptom = "cough";
            m.dtVisitDate = new DateTime(2026, 3, 1);
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDiagName = "cold";
            Assert.Equal(0, c.SavePatMedrec(m));
            m.nOutpId = 1;
            m.strSymptom = "fever";
            Assert.Equal(0, c.SavePatMedrec(m));
            m.strDoctor = "d1";
            Assert.Equal(0, c.UpdatePatMedrec(m));

            IHDOutpMedrec read = null;
            Assert.Equal(0, c.GetPatMedrec("P1", 2, ref read));
            Assert.Equal("cough", read.strSymptom);
            Assert.Equal("cold", read.strDiagName);
            Assert.Equal(new DateTime(2026, 3, 1), read.dtVisitDate);
            IHDOutpMedrec none = null;
            Assert.Equal(0, c.GetPatMedrec("P1", 9, ref none));
            Assert.Null(none);

            IHDOutpMedrecList list = new IHDOutpMedrecList();
            Assert.Equal(0, c.GetPatMedrecList("P1", ref list));
            Assert.Equal(new int?[] { 1, 2 }, list.ConvertAll(x => x.nOutpId));
            Assert.Equal("d1", list[0].strDoctor);
            Assert.Contains("strPatientId", T.Fault(() => c.GetPatMedrecList("", ref list)));
            m.strPatientId = null;
            Assert.Contains("clsOutpMedrec.strPatientId", T.Fault(() => c.SavePatMedrec(m)));
        }

        [Fact]
        public void PatMedrec_templets_save_list_update_and_delete()
        {
            T.Sql("DELETE FROM disease_dict");
            IPatMedrecService c = T.Client<IPatMedrecService>(typeof(PatMedrecService));
            IHDDiseaseDict d = new IHDDiseaseDict();
            d.strDeptCode = "0101";
            d.strDisease = "flu";
            d.strSymptom = "fever";
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            d.strDisease = "asthma";
            Assert.Equal(0, c.SaveMedrecTemplet(d));
            Assert.Equal(0, c.UpdateMedrecTemplet(d, "wheeze"));
            IHDDiseaseDictList list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            Assert.Equal(new[] { "asthma", "flu" }, list.ConvertAll(x => x.strDisease));
            Assert.Equal("wheeze", list[0].strSymptom);
            Assert.Equal(0, c.DeleteMedrecTemplet(d));
            list = new IHDDiseaseDictList();
            Assert.Equal(0, c.GetMedrecTemplets("0101", ref list));
            Assert.Equal("flu", Assert.Single(list).strDisease);
            d.strDisease = null;
            Assert.Contains("clsDiseaseDict.strDisease", T.Fault(() => c.DeleteMedrecTemplet(d)));
        }
    }
}
