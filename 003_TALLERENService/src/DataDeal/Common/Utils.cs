using System.Configuration;

namespace DataDeal.Common
{
    /// <summary>
    /// 公用工具：按机构取的策略值
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// 检查项目计费策略（appSettings BillingExamItemPolicy，各机构的值以 | 分隔，缺省 1）
        /// </summary>
        public static string BillingExamItemPolicy
        {
            get { return ConfigurationManager.AppSettings["BillingExamItemPolicy"] ?? "1"; }
        }

        /// <summary>
        /// 检验项目计费策略（appSettings BillingLabItemPolicy，各机构的值以 | 分隔，缺省 1）
        /// </summary>
        public static string BillingLabItemPolicy
        {
            get { return ConfigurationManager.AppSettings["BillingLabItemPolicy"] ?? "1"; }
        }

        /// <summary>
        /// 取以 | 分隔的按机构的值中第 nHospitalNo 个（从 1 起）；不足时取最后一个
        /// </summary>
        public static string FormatHospitalCode(string strValue, int nHospitalNo)
        {
            string[] arrValue = strValue.Split('|');
            return arrValue[System.Math.Min(nHospitalNo, arrValue.Length) - 1].Trim();
        }
    }
}
