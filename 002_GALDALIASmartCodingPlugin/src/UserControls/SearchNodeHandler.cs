namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 查编码事件
    /// </summary>
    /// <param name="taxTypeName"></param>
    public delegate void SearchNodeHandler(string taxTypeName);
}
