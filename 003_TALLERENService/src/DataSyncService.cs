/*
 * Handles dictionary table sync: GetDictInfo reads a named table's rows into the caller's list,
 * and UpdateDictInfo replaces a table's whole contents with the rows sent in, inside one
 * NHibernate transaction. Both follow the same session, stopwatch, DAO, rules and validator
 * pattern and disconnect in finally.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using NHibernate;
using DataDeal;

using TALLEREN.DataModel;
using TALLEREN.Service;
using TALLEREN.IService;

namespace TALLEREN.Service
{
    // 注意: 如果更改此处的类名 "DataSyncService"，您必须同时更新 Web.config 和/或 App.config 中的引用
    public class DataSyncService : IHDWSBase, IDataSyncService
    {
        #region IDataSyncService 成员

        /// <summary>
        /// 获取字典表信息
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="clsListDictInfo">字典表数据集合</param>
        /// <returns>0执行成功，1参数校验失败，2数据库操作失败（数据库里无数据也返回此错误值）</returns>
        public int GetDictInfo(string strTableName, ref DictInfoList clsListDictInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            try
            {
                StartSW();
                int nRet = 1;
                DataDeal.IHDConfigAdmin.IHDDictAndLengthDAO objDal = new DataDeal.IHDConfigAdmin.IHDDictAndLengthDAO(session);
                DataDeal.IHDConfigAdmin.IHDDictAndLengthRules objBll = new DataDeal.IHDConfigAdmin.IHDDictAndLengthRules(objDal);
                objBll.SetValidate(new DataDeal.IHDConfigAdmin.IHDDictAndLengthValidate());
                // The rows come back through the ref list; 0 is returned only when the rules layer
                // reports a positive count, otherwise 1.
                int i = objBll.GetDictInfo(strTableName, ref clsListDictInfo);
                if (i > 0)
                    nRet = 0;
                StopSW("DataSyncService.DataSyncService.GetDictInfo");
                return nRet;
            }
            catch (Exception ex)
            {
                AddErrorLog(ex);
                throw new Exception(ex.TargetSite.ToString(), ex);
            }
            finally
            {
                session.Disconnect();
            }
        }

        /// <summary>
        /// 更新字典表信息
        /// </summary>
        /// <param name="strTableName">表名</param>
        /// <param name="clsListDictInfo">字典表数据集合</param>
        /// <returns>0执行成功</returns>
        public int UpdateDictInfo(string strTableName, DictInfoList clsListDictInfo)
        {
            ISession session = NHibernateDatabaseFactory.GetISession();
            using (ITransaction tx = session.BeginTransaction())
            {
                try
                {
                    StartSW();
                    int nRet = 1;
                    DataDeal.IHDConfigAdmin.IHDDictAndLengthDAO objDal = new DataDeal.IHDConfigAdmin.IHDDictAndLengthDAO(session);
                    DataDeal.IHDConfigAdmin.IHDDictAndLengthRules objBll = new DataDeal.IHDConfigAdmin.IHDDictAndLengthRules(objDal);
                    objBll.SetValidate(new DataDeal.IHDConfigAdmin.IHDDictAndLengthValidate());
                    // All existing rows are deleted first, then each object[] is inserted as one
                    // row. An empty list therefore leaves the table empty, and that result is
                    // committed.
                    objBll.DeleteTable(strTableName);
                    foreach (object[] obj in clsListDictInfo)
                    {
                        objBll.InsertTable(strTableName, obj);
                    }
                    nRet = 0;
                    // Commit happens only after every insert has succeeded.
                    tx.Commit();
                    StopSW("DataSyncService.DataSyncService.UpdateDictInfo");
                    return nRet;
                }
                catch (Exception ex)
                {
                    // Any failure in the delete or the inserts is rolled back, so the table keeps
                    // its previous rows; the exception is then logged and rethrown wrapped.
                    tx.Rollback();
                    AddErrorLog(ex);
                    throw new Exception(ex.TargetSite.ToString(), ex);
                }
                finally
                {
                    // Runs inside the using block, so the connection is released before the
                    // transaction is disposed.
                    session.Disconnect();
                }
            }
        }

        #endregion
    }
}
