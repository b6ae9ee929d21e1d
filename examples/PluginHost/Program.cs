// The example host: does the host's part for a plug-in, over the host stand-in and ./data.
// PluginHost.exe appstore|smartcoding
using GALDALIA.AppStoreManager.Plugin;
using GALDALIA.Host;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.SmartCoding.Plugin;
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PluginHostExample
{
    static class Program
    {
        /// <summary>
        /// WinForms needs a single-threaded apartment on the UI thread.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            var dataPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            // The AddIns folder is created next to the executable before either plug-in starts;
            // CreateDirectory does nothing if it already exists.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns"));
            // Only the first argument is read; no argument or an unknown one prints usage to
            // stderr and exits without opening a window.
            switch (args.FirstOrDefault())
            {
                case "appstore":
                    RunAppStore(dataPath);
                    break;
                case "smartcoding":
                    RunSmartCoding(dataPath);
                    break;
                default:
                    Console.Error.WriteLine("用法：PluginHost.exe appstore|smartcoding");
                    break;
            }
        }

        /// <summary>
        /// Hosts the app store plug-in in a single window: its UserControl fills the form, and a
        /// menu strip above it lists the apps the plug-in reports.
        /// </summary>
        static void RunAppStore(string dataPath)
        {
            using (var host = new PluginHost(dataPath, typeof(AppStoreManager).Assembly))
            {
                var form = new Form { Text = "应用商店", Size = new Size(820, 560), StartPosition = FormStartPosition.CenterScreen };
                var menu = new MenuStrip();
                var appStore = new AppStoreManager { Host = host };
                // Rebuilds the strip from GetAppMenuList. It is passed to LoadAppStore as the
                // after-download callback and is also run once directly, so the menu is populated
                // before any download.
                Action reloadMenu = () =>
                {
                    menu.Items.Clear();
                    foreach (var app in appStore.GetAppMenuList())
                    {
                        var item = new ToolStripMenuItem(app.AppMenuName);
                        // A missing icon file leaves the item without an image.
                        if (File.Exists(app.AppMenuIconPath))
                            item.Image = Image.FromFile(app.AppMenuIconPath);
                        // Each item's click is routed to that app's own OnMenuClick.
                        item.Click += app.OnMenuClick;
                        menu.Items.Add(item);
                    }
                };
                appStore.LoadAppStore(reloadMenu);
                reloadMenu();
                appStore.PluginForm.Dock = DockStyle.Fill;
                form.Controls.Add(appStore.PluginForm);
                // Added after the fill control, so WinForms docks the menu first and the plug-in
                // takes the space below it.
                form.Controls.Add(menu);
                form.MainMenuStrip = menu;
                // Run blocks until the form closes, so the host is disposed only afterwards.
                Application.Run(form);
            }
        }

        /// <summary>
        /// The goods window of smart coding, with the invoicing software's stand-in answering over UDP.
        /// </summary>
        static void RunSmartCoding(string dataPath)
        {
            using (var host = new PluginHost(dataPath, typeof(FrmGoodsList).Assembly))
            {
                // A key missing from appSettings leaves the value null.
                host.DiskNo = ConfigurationManager.AppSettings["DiskNo"];
                host.TaxNo = ConfigurationManager.AppSettings["TaxNo"];
                // The ports arrive as strings; int.Parse throws if either is missing or not
                // numeric.
                var config = host.SysConfigsManager.ReadPluginConfig<MadeInvoiceConfig>("MadeInvoice", "MadeInvoiceConfig");
                // InvoicingSoftware is kept open over data/Invoicing with both UDP ports while the
                // goods form runs, and is disposed when that form closes.
                using (new InvoicingSoftware(Path.Combine(dataPath, "Invoicing"), int.Parse(config.InvoiceUdpPort), int.Parse(config.LocalUdpPort)))
                {
                    var smartCoding = new FrmGoodsList { Host = host };
                    // The plug-in's form serves as the main window.
                    Application.Run(smartCoding.PluginForm);
                }
            }
        }
    }
}
