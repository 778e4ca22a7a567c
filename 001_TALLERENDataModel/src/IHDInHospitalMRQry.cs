/*
 * Holds a list of department codes and the ID of the requesting doctor as the criteria of an
 * in-hospital record query, serialized as a data contract.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace TALLEREN.DataModel
{
    [DataContract]
    public class IHDInHospitalMRQry : IHDBaseInfo
    {
        /// <summary>
        /// 科室编号
        /// </summary>
       [DataMember]
       public List<String> strListDeptCode
        {
            // The getter returns the stored list itself, so adding codes to it changes this query.
            // The field starts as an empty list, but the setter accepts null, and a deserialized
            // object whose message lacks this member keeps null because field initializers do not
            // run then.
            get { return m_strListDeptCode; }
            set { m_strListDeptCode = value; }
        }
       /// <summary>
       /// 申请病历的医生ID
       /// </summary>
       [DataMember]
       public string strRequestDoctorID
       {
           get { return m_strRequestDoctorID; }
           set { m_strRequestDoctorID = value; }
       }

        /// <summary>
        /// 科室编号
        /// </summary>
        private List<String> m_strListDeptCode=new List<string>();
       /// <summary>
        /// 申请病历的医生ID
        /// </summary>
        private string m_strRequestDoctorID;
    }
}
