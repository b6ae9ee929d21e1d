namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 选择编码事件
    /// </summary>
    /// <param name="taxCode"></param>
    public delegate void SelectedNodeHandler(string taxCode);
}
