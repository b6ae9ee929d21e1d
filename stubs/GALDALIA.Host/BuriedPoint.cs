// Stand-in of the host's click tracking: each click is only logged.
using GALDALIA.Plugin.Entity.BuriedPoint;

namespace GALDALIA.Host
{
    public class BuriedPoint : IBuriedPoint
    {
        private readonly SysLog log;

        public BuriedPoint(SysLog log)
        {
            this.log = log;
        }

        public void PostBuriedPointInfo(ClickEventEnum clickEvent) => log.Info("点击：" + clickEvent);
    }
}
