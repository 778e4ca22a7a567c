namespace IHD.ActRemindService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="IActRemindService")]
    public interface IActRemindService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActRemindService/DeleteRemind", ReplyAction="http://tempuri.org/IActRemindService/DeleteRemindResponse")]
        int DeleteRemind(TALLEREN.DataModel.IHDDeleteRemind clsDeleteRemind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActRemindService/SearchRemind", ReplyAction="http://tempuri.org/IActRemindService/SearchRemindResponse")]
        int SearchRemind(TALLEREN.DataModel.IHDRemindQry clsRemindQry, ref TALLEREN.DataModel.IHDRemindList clsListRemind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActRemindService/InsertRemind", ReplyAction="http://tempuri.org/IActRemindService/InsertRemindResponse")]
        int InsertRemind(ref TALLEREN.DataModel.IHDRemindList clsListRemind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActRemindService/UpdateRemind", ReplyAction="http://tempuri.org/IActRemindService/UpdateRemindResponse")]
        int UpdateRemind(TALLEREN.DataModel.IHDRemindList clsListRemind);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IActRemindService/SaveRemindInfo", ReplyAction="http://tempuri.org/IActRemindService/SaveRemindInfoResponse")]
        int SaveRemindInfo(ref TALLEREN.DataModel.IHDRemindList clsListInsertRemind, TALLEREN.DataModel.IHDRemindList clsListUpdateRemind, TALLEREN.DataModel.IHDDeleteRemindList clsListDeleteRemind);
    }
}
