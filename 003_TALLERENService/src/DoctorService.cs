/*
 * Answers staff, staff-group-class and doctor drug-scale queries by handing each to a rules object
 * built over a DAO bound to an NHibernate session from NHibernateDatabaseFactory, with a validator
 * attached. Every method returns Enum_QueryState.OK when the rules call reports a positive record
 * count and Fail otherwise. The rows themselves come back through the ref list parameter. Failures
 * are logged with AddErrorLog and rethrown wrapped in a new Exception, and the session is
 * disconnected on both paths.
 */
using System;
using TALLEREN.IService;
using TALLEREN.DataModel;
using DataDeal;
using DataDeal.IHDDoctorAdmin;

namespace TALLEREN.Service
{
    public class DoctorService : IHDWSBase, IDoctorService
    {
        public int GetStaffList(IHDStaffQryInfo clsStaffQryInfo, ref IHDStaffList clsListStaff)
        {
            // The session is obtained before the try, so if GetISession itself throws, nothing is
            // logged and no Disconnect runs.
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                // Starts as Fail, so a count of zero or less, for example an empty result, is
                // reported as Fail rather than raised as an error.
                int act = (int)Enum_QueryState.Fail;
                IHDStaffListRules isr = new IHDStaffListRules(new IHDStaffListDAO(session));
                isr.SetValidate(new IHDStaffListValidate());
                // The rules object fills clsListStaff through the ref parameter and returns how
                // many records it found; the caller receives that count only as the OK/Fail state.
                int recordCount = isr.GetStaffList(clsStaffQryInfo, ref clsListStaff);
                if (recordCount > 0)
                {
                    act = (int)Enum_QueryState.OK;
                }

                // StopSW runs only on the success path; when an exception is thrown, the StartSW
                // above has no matching StopSW.
                StopSW("IHDComm.IHDWSDoctorAdmin.GetStaffList");

                return act;
            }
            catch (Exception e)
            {
                // 写入异常日志
                AddErrorLog(e);

                // 异常向上抛出
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // 数据库连接释放
                session.Disconnect();
            }
        }

        public int GetStaffListByJob(string strJob, ref IHDStaffList clsListStaff)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int act = (int)Enum_QueryState.Fail;
                // Unlike GetStaffList, this goes through the staff dictionary rules and DAO, with
                // strJob passed on unchecked.
                StaffDictRecRules sdr = new StaffDictRecRules(new StaffDictDAO(session));
                sdr.SetValidate(new StaffDictValidate());
                int recordCount = sdr.GetStaffListByJob(strJob, ref clsListStaff);
                if (recordCount > 0)
                {
                    act = (int)Enum_QueryState.OK;
                }

                StopSW("IHDComm.IHDWSDoctorAdmin.GetStaffListByJob");

                return act;
            }
            catch (Exception e)
            {
                // 写入异常日志
                AddErrorLog(e);

                // 异常向上抛出
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // 数据库连接释放
                session.Disconnect();
            }
        }

        public int GetStaffGroupClassList(ref IHDStaffGroupClassList clsListStaffGroupClass)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();

            try
            {
                StartSW();

                int act = (int)Enum_QueryState.Fail;
                StaffGroupClassDictRecRules sgcdr = new StaffGroupClassDictRecRules(new StaffGroupClassDictDAO(session));
                sgcdr.SetValidate(new StaffGroupClassDictValidate());
                int recordCount = sgcdr.GetStaffGroupClassList(ref clsListStaffGroupClass);
                if (recordCount > 0)
                {
                    act = (int)Enum_QueryState.OK;
                }

                StopSW("IHDComm.IHDWSDoctorAdmin.GetStaffGroupClassList");

                return act;
            }
            catch (Exception e)
            {
                // 写入异常日志
                AddErrorLog(e);

                // 异常向上抛出
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // 数据库连接释放
                session.Disconnect();
            }
        }

        public int GetDoctorDrugScaleList(IHDSearchDrugScaleQry clsSearDrugScale, ref IHDDrugScaleList clsListDrugScale)
        {
            NHibernate.ISession session = NHibernateDatabaseFactory.GetISession();
            // This is the only method here that opens a transaction, and it begins before the try
            // so the catch block always has one to roll back.
            NHibernate.ITransaction trans = session.BeginTransaction();
            try
            {
                StartSW();

                int act = (int)Enum_QueryState.Fail;
                IHDStaffListRules sdr = new IHDStaffListRules(new IHDStaffListDAO(session));
                sdr.SetValidate(new IHDStaffListValidate());
                int recordCount = sdr.GetDoctorDrugScaleList(clsSearDrugScale, ref clsListDrugScale);
                if (recordCount > 0)
                {
                    act = (int)Enum_QueryState.OK;
                }

                StopSW("IHDComm.IHDWSDictAdmin.GetDoctorDrugScaleList");
                // Commit comes after StopSW, so a failing commit reaches the catch block after
                // StopSW has already run, and is then logged and rolled back.
                trans.Commit();
                return act;
            }
            catch (Exception e)
            {
                // 写入异常日志
                AddErrorLog(e);
                //回滚事务
                trans.Rollback();
                // 异常向上抛出
                throw new Exception(e.TargetSite.ToString(), e);
            }
            finally
            {
                // 数据库连接释放
                session.Disconnect();
            }
        }
    }
}
