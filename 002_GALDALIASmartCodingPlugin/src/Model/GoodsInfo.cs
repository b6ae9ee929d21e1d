namespace GALDALIA.SmartCoding.Plugin.Model
{
    /// <summary>
    /// 商品库数据
    /// </summary>
    public class GoodsInfo
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string GoodsId { get; set; }

        /// <summary>
        /// 商品分类
        /// </summary>
        public string GoodsTypeName { get; set; }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string GoodsName { get; set; }

        /// <summary>
        /// 税收分类编码
        /// </summary>
        public string TaxCode { get; set; }

        /// <summary>
        /// 简码
        /// </summary>
        public string SimpleCode { get; set; }

        /// <summary>
        /// 税率
        /// </summary>
        public string TaxRate { get; set; }

        /// <summary>
        /// 增值税税种
        /// </summary>
        public string TaxTypeName { get; set; }

        /// <summary>
        /// 是否使用优惠(空值代表未知，0代表不使用，1代表使用，下同)
        /// </summary>
        public string IsDiscount { get; set; }

        /// <summary>
        /// 优惠类型ID
        /// </summary>
        public string DiscountTypeId { get; set; }

        /// <summary>
        /// 优惠类型
        /// </summary>
        public string DiscountType { get; set; }

        /// <summary>
        /// 使用原增值税性质(差额征收、免抵退)
        /// </summary>
        public string TaxSign { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public string Price { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string Size { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// 概率
        /// </summary>
        public string Prob { get; set; }

        /// <summary>
        /// 是否已忽略智能优化
        /// </summary>
        public bool IsIgnore { get; set; }

        /// <summary>
        /// 免税类型
        /// </summary>
        public string Mslx { get; set; }
    }
}
