/*
 * Declares a WCF contract for order cost records: insert, delete, search and update over
 * IHDOrderCostList, plus a medicine cost lookup by clinic item class, item name and storage. Every
 * operation returns an int.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using TALLEREN.DataModel;
using TALLEREN.DataModel.DataSetModel;

namespace TALLEREN.IService
{
    /// <summary>
    /// OrderPriceService 的服务契约
    /// </summary>
    [ServiceContract]
    public interface IOrderPriceService
    {
        [OperationContract]
        int InsertOrderCostList(IHDOrderCostList clsListOrderCost);

        [OperationContract]
        int DeleteOrderCostList(IHDOrderCostList clsListOrderCost);

        [OperationContract]
        int SearchOrderCostList(IHDOrderCostQry clsOrderCostQry, ref IHDOrderCostList clsListOrderCost);

        [OperationContract]
        int GetMedicineCostList(IHDEnumClinicItemClass eClinicItemClass, string strItemName, string strStorage, ref IHDMedicineCostList clsListMedicinerCost);

        [OperationContract]
        int UpdateOrderCostList(IHDOrderCostQry clsOrderCostQry, IHDOrderCostList clsListOrderCost);
    }
}
