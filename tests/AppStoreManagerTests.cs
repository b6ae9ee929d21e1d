/*
 * Exercises the app-store plug-in end to end against the stub host. Each test writes an
 * AppStoreList.json catalogue under DataPath and opens the store through OpenStore. It then reads
 * the tiles, labels and buttons of the store's WinForms form and the files left behind. Installed
 * state comes from three places the tests set up directly: the staged folders under
 * ApplicationData/BWBC/AppStore, the DownLoadedFiles value in the user config, and the plug-in
 * types the host loads. The AddIns folder beside the test binaries and the store's static
 * catalogue are shared by all tests, so the constructor clears both before each one.
 */
using GALDALIA.AppStoreManager.Plugin;
using GALDALIA.Host;
using GALDALIA.Plugin.Core;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using AppStore = GALDALIA.AppStoreManager.Plugin.AppStoreManager;

namespace GALDALIA.Tests
{
    /// <summary>
    /// Counts clicks in a static field, so a test can see that opening an installed app reached
    /// OnDownLoadedClick. The count outlives any instance, so a test using it sets it back to zero
    /// first.
    /// </summary>
    public class TestApp : AppInfoBase
    {
        public static int Opened;

        public override void OnDownLoadedClick(object sender, EventArgs e) => Opened++;
    }

    /// <summary>
    /// Its type name differs from its export name. A lookup by "ExportedApp" can therefore only
    /// succeed through the PluginExport attribute, which PluginHost.GetPluginByName checks beside
    /// the type name.
    /// </summary>
    [PluginExport(Name = "ExportedApp")]
    public class ExportedTestApp : AppInfoBase
    {
    }

    /// <summary>
    /// The base constructor already calls ReLoadPlugin, and that call runs this override. A freshly
    /// built CountingHost therefore has Reloads at 1, and a test measuring later reloads resets it
    /// after construction.
    /// </summary>
    public class CountingHost : PluginHost
    {
        public int Reloads;

        public CountingHost(string dataPath, params Assembly[] plugins) : base(dataPath, plugins) { }

        public override void ReLoadPlugin()
        {
            Reloads++;
            base.ReLoadPlugin();
        }
    }

    public class AppStoreManagerTests : TestEnvironment
    {
        /// <summary>
        /// The key under which the store reads its apps. Apps written under any other key make
        /// loading fail, as FailingCatalogue_ShowsTheFailureAndAnEmptyStore checks.
        /// </summary>
        private const string HostAppName = "开票软件";
        /// <summary>
        /// The same folder PluginHost.ReLoadPlugin scans for *.dll files, so whatever a test copies
        /// here is loaded on the next reload.
        /// </summary>
        private static string AddInsPath => AppDomain.CurrentDomain.BaseDirectory + "AddIns";
        private CountingHost host;
        /// <summary>
        /// Each call of the LoadAppStore callback appends the menu as it then stands. The list's
        /// length counts the changes the store reported, and it stays empty when there were none.
        /// </summary>
        private readonly List<List<AppInfoBase>> menus = new List<List<AppInfoBase>>();

        /// <summary>
        /// xUnit builds a new instance for every test, so plug-ins copied by one test never count
        /// as installed in the next.
        /// </summary>
        public AppStoreManagerTests()
        {
            if (Directory.Exists(AddInsPath))
                Directory.Delete(AddInsPath, true);
            Directory.CreateDirectory(AddInsPath);
            // a new process: the catalogue is fetched again
            typeof(AppStore).GetField("managerList", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        /// <summary>
        /// Every text derives from the catalogue name. App("0", "AutoPayApp") has AppName
        /// "AutoPayApp应用", description "AutoPayApp说明" and download "AutoPayApp.zip". Tests find
        /// tiles by AppName, and packages and staged folders by catalogue.
        /// </summary>
        private static AppInfoBase App(string type, string catalogue, string sort = "1", bool showMenu = true) => new AppInfoBase
        {
            AppType = type, AppName = catalogue + "应用", Description = catalogue + "说明", AppSize = "8KB",
            AppCatalogues = catalogue, AppAttribute = catalogue, AppDownLoadUrl = catalogue + ".zip",
            IsShowMenu = showMenu, AppMenuName = catalogue, Sort = sort
        };

        private void WriteCatalogue(string appName, params AppInfoBase[] apps)
        {
            Directory.CreateDirectory(Path.Combine(DataPath, "AppStore"));
            File.WriteAllText(Path.Combine(DataPath, "AppStore", "AppStoreList.json"),
                JsonConvert.SerializeObject(new Dictionary<string, AppInfoBase[]> { [appName] = apps }));
        }

        /// <summary>
        /// The file's content is its own path, since only its existence is checked; the folders are
        /// made first so nested paths work.
        /// </summary>
        private static void WriteFile(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, path);
        }

        /// <summary>
        /// Files placed under AppStore/packages/&lt;catalogue&gt; are the ones the download test
        /// later finds staged and copied into AddIns.
        /// </summary>
        private void AddPackage(string catalogue, params string[] files)
        {
            foreach (var file in files)
                WriteFile(Path.Combine(DataPath, "AppStore", "packages", catalogue, file));
        }

        /// <summary>
        /// The per-user staging folder
        /// ApplicationData/BWBC/AppStore/&lt;folder&gt;/&lt;catalogue&gt;. The tests use "AddIns"
        /// for downloads awaiting copy, and "Other" where a menuicon.png alone makes a type "2" app
        /// count as installed.
        /// </summary>
        private static string StagedPath(string folder, string catalogue) =>
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "BWBC", "AppStore", folder, catalogue);

        /// <summary>
        /// The store as the host joins it: Host set, LoadAppStore with a callback that rebuilds the menu.
        /// </summary>
        private AppStore OpenStore(params Assembly[] plugins)
        {
            // The store's own assembly always comes first among the plug-ins. The host is kept in
            // the field so Dispose can close it.
            host = new CountingHost(DataPath, new[] { typeof(AppStore).Assembly }.Concat(plugins).ToArray());
            var store = new AppStore { Host = host };
            store.LoadAppStore(() => menus.Add(store.GetAppMenuList()));
            return store;
        }

        /// <summary>
        /// A server on loopback whose one answer breaks off in the middle of the body; returns the package's address.
        /// </summary>
        private static string ServeCutOffPackage()
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint for
            // the returned address.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            new Thread(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    // The request is read once and not parsed, so any path gets the same answer.
                    stream.Read(new byte[4096], 0, 4096);
                    // The chunk header announces 0x1000 = 4096 bytes, but only 3000 follow before
                    // the connection closes. The client's read therefore fails in the middle of
                    // the body, not on connecting.
                    var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nTransfer-Encoding: chunked\r\n\r\n1000\r\n" + new string('x', 3000));
                    stream.Write(answer, 0, answer.Length);
                }
                // Only one connection is accepted, so the package can be fetched once per test.
                listener.Stop();
            }) { IsBackground = true }.Start();
            return $"http://127.0.0.1:{((IPEndPoint)listener.LocalEndpoint).Port}/CutOff.zip";
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] buffer, int size);

        /// <summary>
        /// Lists the targets of this process's open descriptors through /proc/self/fd, which exists
        /// only on Linux. readlink adds no terminating zero, hence the slice by length; a failed
        /// call (negative length) becomes an empty string.
        /// </summary>
        private static IEnumerable<string> OpenFiles() => Directory.GetFiles("/proc/self/fd").Select(fd =>
        {
            var buffer = new byte[4096];
            var length = readlink(fd, buffer, buffer.Length);
            return length < 0 ? "" : Encoding.UTF8.GetString(buffer, 0, length);
        }).ToList();

        private static List<AppUserControl> Tiles(IAppStoreManager store) => Find<AppUserControl>(store.PluginForm).ToList();

        private static string Name(AppUserControl tile) => Find<Label>(tile).Single(l => l.Name == "lblAppName").Text;

        /// <summary>
        /// Single throws unless the tile has exactly one button.
        /// </summary>
        private static Button Button(AppUserControl tile) => Find<Button>(tile).Single();

        [Fact]
        public void OpenStore_ListsEveryAppInSortOrderWithItsState()
        {
            // Sort sets the order, so InvoiceCheck (Sort "1") comes before AutoPayApp (Sort "2")
            // although it is written after it. InvoiceCheck is type "2" and installed only through
            // the staged icon below, so it shows 打开, while AutoPayApp shows 下载.
            WriteCatalogue(HostAppName, App("0", "AutoPayApp", "2"), App("2", "InvoiceCheck", "1"));
            WriteFile(Path.Combine(StagedPath("Other", "InvoiceCheck"), "menuicon.png"));

            var tiles = Tiles(OpenStore());

            Assert.Equal(new[] { "InvoiceCheck应用", "AutoPayApp应用" }, tiles.Select(Name));
            Assert.Equal(new[] { "打开", "下载" }, tiles.Select(t => Button(t).Text));
            Assert.Contains("AutoPayApp说明", Find<Label>(tiles[1]).Select(l => l.Text));
        }

        [Fact]
        public void DownLoad_StagesRecordsCopiesIntoAddInsAndRebuildsTheMenu()
        {
            // A type "0" app with a package. One click should stage it, copy it into AddIns,
            // record its catalogue in DownLoadedFiles, run the callback once and turn the same
            // tile to 打开.
            WriteCatalogue(HostAppName, App("0", "AutoPayApp"));
            AddPackage("AutoPayApp", Path.Combine("Third", "menuicon.png"));
            var store = OpenStore();
            var tile = Tiles(store).Single();

            Button(tile).PerformClick();

            Assert.True(File.Exists(Path.Combine(StagedPath("AddIns", "AutoPayApp"), "Third", "menuicon.png")));
            Assert.True(File.Exists(Path.Combine(AddInsPath, "AutoPayApp", "Third", "menuicon.png")));
            Assert.Equal("AutoPayApp", host.UserConfigsManager.ReadConfigValueByPath<string>("AppStoreManager", "Config.json", ".DownLoadedFiles", "Common"));
            Assert.Equal("AutoPayApp", menus.Single().Single().AppCatalogues);
            Assert.Equal("打开", Button(tile).Text);
            Assert.True(store.IsDownLoaded("AutoPayApp应用"));
        }

        [Fact]
        public void DownLoad_OfAMissingOrCutOffPackageShowsTheFailureKeepsTheAppAndClosesTheFile()
        {
            // Two failing downloads: InvoiceCheck has no package at all, and CutOff's server
            // breaks off mid-body. Each click must show the one dialog, leave the tile at 下载 and
            // never run the callback.
            var cutOff = App("2", "CutOff");
            cutOff.AppDownLoadUrl = ServeCutOffPackage();
            WriteCatalogue(HostAppName, App("2", "InvoiceCheck"), cutOff);

            foreach (var tile in Tiles(OpenStore()))
            {
                var dialogs = CloseDialogs(() => Button(tile).PerformClick());

                Assert.Equal(new[] { "下载应用失败，请重试" }, dialogs);
                Assert.Equal("下载", Button(tile).Text);
            }
            Assert.Contains("下载应用失败：System.Net.WebException: Expecting chunk trailer", ReadLog());
            Assert.Empty(menus);
            // the part downloaded to the deleted temp file is closed
            Assert.DoesNotContain(OpenFiles(), file => file.EndsWith(".tmp (deleted)"));
        }

        [Fact]
        public void OpenInstalledApp_CallsItsClickHandler()
        {
            // TestApp is type "1" and counts as installed because its assembly is handed to the
            // host. Its tile shows 打开, and clicking it reaches the app's handler instead of
            // downloading.
            WriteCatalogue(HostAppName, App("1", "TestApp"));
            TestApp.Opened = 0;
            var tile = Tiles(OpenStore(typeof(TestApp).Assembly)).Single();

            Button(tile).PerformClick();

            Assert.Equal(1, TestApp.Opened);
        }

        [Fact]
        public void AppMenu_ListsTheInstalledAppsThatShowInTheMenu()
        {
            // Hidden is installed but has IsShowMenu false, and NotInstalled has no staged icon.
            // Only InvoiceCheck may reach the menu, and its icon path points at the staged file.
            WriteCatalogue(HostAppName, App("2", "InvoiceCheck"), App("2", "Hidden", showMenu: false), App("2", "NotInstalled"));
            WriteFile(Path.Combine(StagedPath("Other", "InvoiceCheck"), "menuicon.png"));
            WriteFile(Path.Combine(StagedPath("Other", "Hidden"), "menuicon.png"));

            var menu = OpenStore().GetAppMenuList();

            Assert.Equal("InvoiceCheck", menu.Single().AppCatalogues);
            Assert.Equal(Path.Combine(StagedPath("Other", "InvoiceCheck"), "menuicon.png"), menu.Single().AppMenuIconPath);
        }

        [Fact]
        public void IsDownLoaded_AnswersByAppName()
        {
            // The lookup goes by AppName, not catalogue. A name absent from the catalogue gives
            // false rather than an error.
            WriteCatalogue(HostAppName, App("2", "InvoiceCheck"), App("2", "NotInstalled"));
            WriteFile(Path.Combine(StagedPath("Other", "InvoiceCheck"), "menuicon.png"));
            var store = OpenStore();

            Assert.True(store.IsDownLoaded("InvoiceCheck应用"));
            Assert.False(store.IsDownLoaded("NotInstalled应用"));
            Assert.False(store.IsDownLoaded("Unknown应用"));
        }

        [Fact]
        public void FillInfo_InstallRulePerAppType()
        {
            // All four apps have Sort "1" and keep catalogue order. The list holds "autopayapp" in
            // lower case, and TestApp's plug-in is loaded although the app is type "0". The
            // expected 打开, 下载 therefore show the list matching regardless of case, and a loaded
            // plug-in not installing a type "0" app.
            var exported = App("1", "Exported");
            exported.AppAttribute = "ExportedApp";
            WriteCatalogue(HostAppName, App("0", "AutoPayApp"), App("0", "TestApp"), exported, App("1", "Missing"));
            // A separate host writes the downloaded list and is disposed before the store opens,
            // so the store's own host starts from the file.
            host = new CountingHost(DataPath);
            host.UserConfigsManager.WriteConfigValueByPath("AppStoreManager", "Config.json", ".DownLoadedFiles", "OtherApp,autopayapp", "Common");
            host.Dispose();

            var tiles = Tiles(OpenStore(typeof(TestApp).Assembly));

            // type "0": listed in the downloaded files; type "1": a plug-in of that name is loaded
            Assert.Equal(new[] { "打开", "下载", "打开", "下载" }, tiles.Select(t => Button(t).Text));
            Assert.Equal("AutoPayApp应用", Name(tiles[0]));
        }

        [Fact]
        public void CopyTempApp_CopiesOnlyNewCatalogueFoldersAndReloadsOnce()
        {
            // The staged AddIns folder holds three folders. AutoPayApp is in the catalogue and
            // absent from AddIns. Stranger is not in the catalogue. Installed already has a folder
            // in AddIns. Only the first may be copied, and the existing folder is not filled in.
            WriteCatalogue(HostAppName, App("0", "AutoPayApp"), App("1", "Installed"));
            WriteFile(Path.Combine(StagedPath("AddIns", "AutoPayApp"), "Third", "menuicon.png"));
            WriteFile(Path.Combine(StagedPath("AddIns", "Stranger"), "a.txt"));
            WriteFile(Path.Combine(StagedPath("AddIns", "Installed"), "a.txt"));
            Directory.CreateDirectory(Path.Combine(AddInsPath, "Installed"));
            // Built without LoadAppStore, so the first GetAppMenuList is what copies the staged
            // folders.
            host = new CountingHost(DataPath, typeof(AppStore).Assembly);
            var store = new AppStore { Host = host };
            host.Reloads = 0;

            // Two menu requests but one reload: the copy and reload happen once.
            store.GetAppMenuList();
            store.GetAppMenuList();

            Assert.True(File.Exists(Path.Combine(AddInsPath, "AutoPayApp", "Third", "menuicon.png")));
            Assert.False(Directory.Exists(Path.Combine(AddInsPath, "Stranger")));
            Assert.False(File.Exists(Path.Combine(AddInsPath, "Installed", "a.txt")));
            Assert.Equal(1, host.Reloads);
        }

        [Fact]
        public void FailingCatalogue_ShowsTheFailureAndAnEmptyStore()
        {
            WriteCatalogue("其他软件", App("0", "AutoPayApp"));
            IAppStoreManager store = null;

            // A failed load shows a dialog yet still yields a form, with no tiles and a log line
            // naming the missing host app.
            var dialogs = CloseDialogs(() => store = OpenStore());

            Assert.Equal(new[] { "加载应用商店里的应用失败，请重试" }, dialogs);
            Assert.NotNull(store.PluginForm);
            Assert.Empty(Tiles(store));
            Assert.Contains("没有“开票软件”的应用列表", ReadLog());
        }

        [Fact]
        public void TypeOnePackage_IsFoundAfterDownLoadAndReload()
        {
            // The package's content is this test assembly. The host starts with only the store's
            // assembly, so TestApp is not yet loaded and counts as not downloaded.
            WriteCatalogue(HostAppName, App("1", "TestApp"));
            var assembly = typeof(TestApp).Assembly.Location;
            Directory.CreateDirectory(Path.Combine(DataPath, "AppStore", "packages", "TestApp"));
            File.Copy(assembly, Path.Combine(DataPath, "AppStore", "packages", "TestApp", Path.GetFileName(assembly)));
            var store = OpenStore();
            Assert.False(store.IsDownLoaded("TestApp应用"));

            // After the click the dll lands in AddIns/TestApp, ReLoadPlugin loads it from there,
            // and the rebuilt menu's one entry is a TestApp instance.
            Button(Tiles(store).Single()).PerformClick();

            Assert.True(File.Exists(Path.Combine(AddInsPath, "TestApp", Path.GetFileName(assembly))));
            Assert.IsType<TestApp>(menus.Single().Single());
            Assert.True(store.IsDownLoaded("TestApp应用"));
        }

        public override void Dispose()
        {
            // host stays null when a test never opened a store.
            host?.Dispose();
            base.Dispose();
        }
    }
}
