/*
 * Stores and fetches one image per patient in patient_image through raw SQL on the session given
 * to DAOBase, writing by update first and inserting only when no row was updated.
 */
using System;
using System.Collections;
using NHibernate;
using TALLEREN.DataModel;

namespace DataDeal.IHDPatInfo
{
    /// <summary>
    /// PatientImageDAO：数据访问
    /// </summary>
    public class PatientImageDAO : DAOBase
    {
        public PatientImageDAO(ISession session) : base(session) { }

        /// <summary>
        /// 存病人图像：有则改，无则插
        /// </summary>
        public int UploadPatientImage(string strPatientID, DateTime dtModify, string strUser, byte[] btsImage)
        {
            // When the UPDATE matches no row (Execute gives 0), an INSERT follows; the returned
            // count is that of whichever statement ran last.
            int nRows = Execute(Sql("UPDATE patient_image SET image = :image, modify_date = :modify_date, modify_user = :modify_user WHERE patient_id = :patient_id")
                .SetParam("image", btsImage).SetParam("modify_date", dtModify).SetParam("modify_user", strUser).SetParam("patient_id", strPatientID));
            if (nRows == 0)
            {
                nRows = Execute(Sql("INSERT INTO patient_image (patient_id, image, modify_date, modify_user) VALUES (:patient_id, :image, :modify_date, :modify_user)")
                    .SetParam("patient_id", strPatientID).SetParam("image", btsImage).SetParam("modify_date", dtModify).SetParam("modify_user", strUser));
            }
            return nRows;
        }

        /// <summary>
        /// 取病人图像
        /// </summary>
        public int DownloadPatientImage(string strPatientID, ref byte[] btsImage)
        {
            // Only the first row's image is used, and a value that is not a byte[] becomes null
            // through as; with no rows, btsImage keeps its incoming value and 0 is returned.
            IList list = Sql("SELECT image FROM patient_image WHERE patient_id = :patient_id").SetParam("patient_id", strPatientID).List();
            if (list.Count > 0)
            {
                btsImage = list[0] as byte[];
            }
            return list.Count;
        }
    }
}
