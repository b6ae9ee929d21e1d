namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 事件分页代理
    /// </summary>
    public delegate void EventPagingHandler();
}
