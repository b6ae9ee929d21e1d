namespace GALDALIA.SmartCoding.Plugin.Properties
{
    /// <summary>
    /// 强类型资源类，用于查找图片资源。
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("GALDALIA.SmartCoding.Plugin.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap btn1 => (System.Drawing.Bitmap)ResourceManager.GetObject("btn1");

        internal static System.Drawing.Bitmap small => (System.Drawing.Bitmap)ResourceManager.GetObject("small");

        internal static System.Drawing.Bitmap full => (System.Drawing.Bitmap)ResourceManager.GetObject("full");

        internal static System.Drawing.Bitmap small_hover => (System.Drawing.Bitmap)ResourceManager.GetObject("small_hover");

        internal static System.Drawing.Bitmap full_hover => (System.Drawing.Bitmap)ResourceManager.GetObject("full_hover");

        internal static System.Drawing.Bitmap close => (System.Drawing.Bitmap)ResourceManager.GetObject("close");

        internal static System.Drawing.Bitmap close_hover => (System.Drawing.Bitmap)ResourceManager.GetObject("close_hover");
    }
}
