using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    public partial class PatsInHospitalDAO
    {
        /// <summary>
        /// 在院病人基本信息（与 PatMasterIndexDAO 同一查询）
        /// </summary>
        public int GetInPatBasicInfo(IHDInPatQry clsInPatQry, ref IHDInPatBasicInfo clsInPatBasicInfo)
        {
            return new PatMasterIndexDAO(m_clsSession).GetInPatBasicInfo(clsInPatQry, ref clsInPatBasicInfo);
        }
    }
}
