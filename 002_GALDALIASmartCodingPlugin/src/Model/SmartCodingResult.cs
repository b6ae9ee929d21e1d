using System.Collections.Generic;

namespace GALDALIA.SmartCoding.Plugin.Model
{
    /// <summary>
    /// 智能编码API返回结果
    /// </summary>
    public class SmartCodingResult
    {
        /// <summary>
        /// 原商品名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 推送结果
        /// </summary>
        public List<TaxCodingInfo> Recommendations { get; set; }
    }

    /// <summary>
    /// 税收分类编码及概率
    /// </summary>
    public class TaxCodingInfo
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 父级名称
        /// </summary>
        public string ParentName { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public string TaxRate { get; set; }

        /// <summary>
        /// 简称
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        /// 概率
        /// </summary>
        public string Prob { get; set; }

        /// <summary>
        /// 是否使用优惠(空值代表未知，0代表不使用，1代表使用，下同
        /// </summary>
        public string IsDiscount { get; set; }

        /// <summary>
        /// 优惠类型
        /// </summary>
        public string DiscoutType { get; set; }

        /// <summary>
        /// 免税类型
        /// </summary>
        public string Mslx { get; set; }
    }
}
