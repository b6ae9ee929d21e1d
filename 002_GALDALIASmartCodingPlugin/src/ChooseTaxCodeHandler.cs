using GALDALIA.SmartCoding.Plugin.Model;

namespace GALDALIA.SmartCoding.Plugin
{
    /// <summary>
    /// 选中商品编码的事件
    /// </summary>
    /// <param name="taxCode">选择的编码</param>
    /// <param name="isSystem">true为非地方编码，false为地方编码</param>
    public delegate void ChooseTaxCodeHandler(string taxCode,string taxName, string proB, bool isSystem);
}
