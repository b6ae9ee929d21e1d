// Stand-in of the host's entity types: only the members the plug-ins use.
using System.Collections.Generic;

namespace GALDALIA.Plugin.Entity.NetworkChannel
{
    public class ResultModel
    {
        public bool Success { get; set; }
        public string ErrorMessage { get; set; }
        public string ResultData { get; set; }
        public object Model { get; set; }
    }

    public class FeedBackInfo
    {
        public List<string> CommodityNames { get; set; }
        public List<string> CommodityCodes { get; set; }
        public List<bool> Accepted { get; set; }
    }

    public interface IHttpAppStore
    {
        ResultModel GetAppStoreList(string appName);
    }
}

namespace GALDALIA.Plugin.Entity.ConfigModel
{
    public class MadeInvoiceConfig
    {
        public string RemoteIP { get; set; }
        public string InvoiceUdpPort { get; set; }
        public string LocalUdpPort { get; set; }
    }

    public class SmartCodingConfig
    {
        public string OssUrl { get; set; }
        public string AccessKeyId { get; set; }
        public string AccessKeySecret { get; set; }
        public string BucketName { get; set; }
        public string Key { get; set; }
    }
}

namespace GALDALIA.Plugin.Entity.BuriedPoint
{
    public enum ClickEventEnum
    {
        btnGetData, btnSearchChecked, btnSearchPageChecked, btnSearchAllChecked, btnSearchCancelCheck, btnEditItem,
        COoptimization, CToptimization_Calcel, CCheckStatus, CEdit, CCheckedMeOptimize, CDisplaypOptimize,
        CAllOptimization, CSaveOptimize, OpenTaxCodeAssistant, 点击修改按钮, 点击商品编辑保存按钮
    }

    public interface IBuriedPoint
    {
        void PostBuriedPointInfo(ClickEventEnum clickEvent);
    }
}
