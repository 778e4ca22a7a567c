/*
 * Declares the WCF contract for configuration lookups. It covers exam classes and items, lab and
 * operating-room departments, ward and department mapping, clinic-to-charge pricing, staff group
 * membership, application updates, hospital identity and a binary sketch index. Most operations
 * return an Int32 and deliver results through ref arguments, which the reply overwrites on the
 * caller's side. IsUpdateAvailable and LogUpdateResult return bool instead. Query-object
 * parameters and enums such as IHDEnumChargeItemClass select the subset to return.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// ConfigAdminService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IConfigAdminService
    {
        [OperationContract]
        Int32 GetExamDeptList(IHDDeptQry clsDeptQry, ref IHDDeptInfoList clsListDeptInfo);

        [OperationContract]
        Int32 GetExamClassList(ref IHDExamClassList clsListExamClass);

        /// <summary>
        /// Same result type as GetExamClassList, filled by a separate operation.
        /// </summary>
        [OperationContract]
        Int32 GetOtherExamClassList(ref IHDExamClassList clsListExamClass);

        [OperationContract]
        Int32 GetExamSubClassList(string strExamClass, ref IHDExamSubClassList clsListExamSubClass);

        /// <summary>
        /// Needs both the class and the subclass. GetExamItemListByExamClass takes only the class
        /// and returns an IHDDictList.
        /// </summary>
        [OperationContract]
        Int32 GetExamItemList(string strExamClass, string strExamSubClass, ref IHDExamItemList clsListExamItem);

        [OperationContract]
        Int32 GetExamItemListByExamClass(string strExamClass, ref IHDDictList clsListExamItem);

        /// <summary>
        /// This operation, GetExamClassAndSubClass and GetExamClassAndSubClassAry are three forms
        /// of one lookup. One code gives two arrays, one code gives two strings, and an array of
        /// codes gives two arrays.
        /// </summary>
        [OperationContract]
        Int32 GetExamClassAndSubClassList(string strExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass);

        [OperationContract]
        Int32 GetExamClassAndSubClass(string strExamCode, ref string strExamClass, ref string strExamSubClass);

        [OperationContract]
        Int32 GetExamClassAndSubClassAry(string[] aryExamCode, ref string[] aryExamClass, ref string[] aryExamSubClass);

        [OperationContract]
        Int32 GetLabDeptList(ref IHDDeptInfoList clsListDeptInfo);

        [OperationContract]
        Int32 GetLabSheetList(string strDeptID, ref IHDLabSheetList clsListLabSheet);

        [OperationContract]
        Int32 GetSpecimanList(IHDSpecimanQry clsSpecimanQry, ref IHDSpecimanList clsListSpeciman);

        /// <summary>
        /// Goes from department to ward as a single string. GetDeptCodeByWardCode goes the other
        /// way and can return several codes in a list.
        /// </summary>
        [OperationContract]
        Int32 GetWardCodeByDeptCode(string strDeptCode, ref string strWardCode);

        [OperationContract]
        Int32 GetDeptCodeByWardCode(string strWardCode, ref IHDStrGroupCodeList strListDeptCode);

        /// <summary>
        /// The List&lt;string&gt; is passed by ref, so the caller's list is replaced by the
        /// service's list rather than appended to.
        /// </summary>
        [OperationContract]
        Int32 GetChargeTypeByIdentity(string strIdentity, ref List<string> strListChargeType);

        /// <summary>
        /// The chargeable items are found from the charge type, the clinic item class enum and the
        /// clinic item code together.
        /// </summary>
        [OperationContract]
        Int32 GetClinicVSCharge(string strChargeType, TALLEREN.DataModel.IHDEnumClinicItemClass eClinicItemClass, string strClinicItemCode, ref IHDClinicVSChargeList clsListClinicVSCharge);

        /// <summary>
        /// Like GetPriceItemList, but also filtered by charge type, and it returns
        /// IHDChargeItemPriceList instead.
        /// </summary>
        [OperationContract]
        Int32 GetCurrentPriceList(string strChargeType, IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDChargeItemPriceList clsListChargeItemPrice);

        [OperationContract]
        Int32 GetClinicItemList(IHDClinicItemQry clsClinicItemQry, ref IHDClinicItemList clsListClinicItem);

        [OperationContract]
        Int32 GetOperateingDept(ref IHDDeptInfoList clsListDeptInfo);

        [OperationContract]
        Int32 GetOperatingRoomList(IHDOperatingRoomQry clsOperatingRoomQry, ref IHDOperatingRoomList clsListOperatingRoom);

        [OperationContract]
        Int32 GetDeptListByWardCode(string strWardCode, ref IHDDeptInfoList clsListDeptInfo);

        [OperationContract]
        Int32 GetPriceItemList(IHDEnumChargeItemClass eChargeItemClass, string strItemCode, ref IHDPriceItemList clsListPriceItem);

        [OperationContract]
        Int32 GetPriceItemListBySpec(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItemList clsListPriceItem);

        /// <summary>
        /// Same query type as GetPriceItemListBySpec, but it returns one IHDPriceItem instead of a
        /// list.
        /// </summary>
        [OperationContract]
        Int32 GetPriceItem(IHDPriceItemQry clsPriceItemQry, ref IHDPriceItem clsPriceItem);

        /// <summary>
        /// Returns a single IHDGroupDeptInfo for the user and group class. GetDeptInfoList returns
        /// a list for the same inputs.
        /// </summary>
        [OperationContract]
        Int32 GetUserGroupDeptInfo(string strUserName, string strGroupClass, ref IHDGroupDeptInfo clsGroupDeptInfo);

        [OperationContract]
        Int32 GetDeptInfoList(string strUserName, string strGroupClass, ref IHDGroupDeptInfoList clsListGroupDeptInfo);

        [OperationContract]
        Int32 GetClinicIndexDeptInfo(ref IHDDictAndLength clsDictAndLength);

        [OperationContract]
        Int32 GetClinicIndexInfo(string strDeptCode, ref IHDClinicIndexList clsListClinicIndexInfo);

        [OperationContract]
        Int32 GetDrugStockInfo(string strStorage, ref IHDDictAndLength clsDictAndLength);

        /// <summary>
        /// The bool is the answer. strNewVer and strPackagePath are sent back by ref for the caller
        /// to use.
        /// </summary>
        [OperationContract]
        bool IsUpdateAvailable(string strAppName, string strOldVer, ref string strNewVer, ref string strPackagePath);

        /// <summary>
        /// Takes the application name and both version strings, matching the values involved in
        /// IsUpdateAvailable.
        /// </summary>
        [OperationContract]
        bool LogUpdateResult(string strAppName, string strOldVer, string strNewVer);

        [OperationContract]
        Int32 GetUpdateInfo(IHDAppUpdateInfoQry clsAppUpdateInfoQry, ref IHDAppUpdateInfoList clsListAppUpdateInfo);

        [OperationContract]
        Int32 GetInformation(IHDInformationQry clsInformationQry, ref IHDInformationList clsListInformation);

        /// <summary>
        /// All three strings come back by ref in one reply. There is no input parameter.
        /// </summary>
        [OperationContract]
        Int32 GetLocalHospital(ref string strLocalHospital, ref string strLocalHospitalName, ref string strLocalViceHospitalName);

        /// <summary>
        /// The content travels as a raw byte array. It comes back here by ref and is sent by value
        /// to SaveSketchClassIndex.
        /// </summary>
        [OperationContract]
        Int32 GetSketchClassIndex(ref byte[] content);

        [OperationContract]
        Int32 SaveSketchClassIndex(byte[] content);

        /// <summary>
        /// Takes the user, the group class and the full list of department codes in one call.
        /// </summary>
        [OperationContract]
        Int32 SaveStaffGroupList(string strDBUser, string strGroupClass, List<string> lstGroupDeptCode);
    }
}
