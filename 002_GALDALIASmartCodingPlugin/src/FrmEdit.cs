/*
 * Edits one goods row's tax classification and exchanges it with a remote service as encrypted UDP
 * messages, with replies arriving through the public InitTaxInfo and SetSaveResult. On load it
 * reads the UDP endpoint from config, copies the row into the controls and asks for the rate and
 * discount options of the row's tax code. The reply fills discountDic and the discount-type list,
 * and InitTaxRate then builds the rate list from the selected discount type, the default rates and
 * the fixed 3% and 0%. Picking a new code through FrmTaxList resets the fields and sends the
 * request again. Saving sends an update message, and a successful reply closes the form. Host must
 * be set before the form loads, because Load and every send go through it.
 */
using GALDALIA.Plugin.Core;
using GALDALIA.Plugin.Entity.BuriedPoint;
using GALDALIA.Plugin.Entity.ConfigModel;
using GALDALIA.SmartCoding.Plugin.Common;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin
{
    public partial class FrmEdit : Form
    {
        /// <summary>
        /// Cursor offset inside the title bar at mouse-down, so that dragging keeps that same point
        /// under the cursor.
        /// </summary>
        Point mousePoint;
        /// <summary>
        /// Maps each discount-type name (ratekey) to its rate text (discountvalue), or to an empty
        /// string when no row supplied a value. InitTaxRate reads the text either as "rate_..." or
        /// as rates separated by "、" or "&amp;".
        /// </summary>
        Dictionary<string, string> discountDic = new Dictionary<string, string>();
        List<string> taxRateList = new List<string>();
        /// <summary>
        /// "0" until a code is picked in FrmTaxList, then "1" if the pick was flagged as a system
        /// code and "2" otherwise. Any value other than "0" makes a successful save send feedback,
        /// with Accepted true only for "1".
        /// </summary>
        string isSystemStr = "0";
        string goodsId = string.Empty;
        string goodsName = string.Empty;
        string simplecode = string.Empty; 
        string taxTypeName = string.Empty;
        string goodsTypeName = string.Empty;
        /// <summary>
        /// Written to SQLite after a successful save; EditTaxCode replaces it with the value from
        /// the picked code.
        /// </summary>
        string goodsProb = string.Empty;
        ILogging logHelper;
        /// <summary>
        /// Rates that TaxListInstance gives for the current tax code; they are merged into the rate
        /// list and the first one is preselected after a new code is picked.
        /// </summary>
        List<string> defaultTax = new List<string>();
        /// <summary>
        /// Fallback endpoint, overwritten in FrmEdit_Load from the MadeInvoice config.
        /// </summary>
        string bwpIp = "127.0.0.1";
        int bwpPort = 6666;
        public FrmEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Must have cells named id, goodstypename, Prob, goodsname, simplecode, taxcode,
        /// taxtypename, taxsign, unit, price, size, isdiscount, discounttype, mslx and taxratetext;
        /// every one is read with Value.ToString().
        /// </summary>
        public DataGridViewRow GoodsData { get; set; }
        public string QueueId { get; set; }
        /// <summary>
        /// Raised after a successful save, once this form has been closed.
        /// </summary>
        public RefreshListHandler RefreshListEvent;
         
        /// <summary>
        /// Dynamic, so UdpClient, SysLog, SysConfigsManager, BuriedPoint and HttpSmartCoding are
        /// resolved only at run time, when each is first used.
        /// </summary>
        dynamic hostPlguin = null;
        public IPluginHost Host
        {
            get { return hostPlguin; }
            set { hostPlguin = value; }
        }

        /// <summary>
        /// Encrypts the message, trims the trailing NUL characters the encryption leaves, encodes
        /// it as ASCII and sends it. The call does not wait for an answer; the caller that receives
        /// the reply passes it to InitTaxInfo or SetSaveResult.
        /// </summary>
        private void UdpSendMassage(string message)
        {
            IUdpChannelPlugin sender = hostPlguin.UdpClient;
            message = UkpEncrypt.EncryptData_dll(message, "<encryption-key>").TrimEnd('\0');
            var data = Encoding.ASCII.GetBytes(message);
            sender.SendMessage(data, bwpIp, bwpPort);
        }
        /// <summary>
        /// 设置保存结果
        /// </summary>
        /// <param name="xmlInfo"></param>
        public void SetSaveResult(string xmlInfo)
        {
            // Only the first row of the first table is read. RESULT is upper-cased before the
            // comparison, so "true" and "True" both count as success.
            var data = UdpMessageUtil.GetDataFromMessage(xmlInfo);
            var row = data.Tables[0].Rows[0];
            if (row["RESULT"].ToString().ToUpper() == "TRUE")
            {
                FrmMessage msg = new FrmMessage();
                msg.LoadMessage("保存成功！修改结果请在“商品编码维护”页查看。");
                msg.ShowDialog(this);
                // Feedback is sent only when the tax code was changed through FrmTaxList during
                // this edit.
                if (isSystemStr != "0")
                {
                    FeedBack();
                }
                SqliteUtil.UpdateGoodsProb(string.Empty, goodsId, goodsProb);
                // Closed before the refresh, which may close the results window: Mono does not
                // close a window while this dialog is still open.
                Close();
                RefreshListEvent?.Invoke();
            }
            else
            {
                FrmMessage msg = new FrmMessage();
                // On failure the form stays open with its values intact, so the user can correct
                // them and save again.
                msg.LoadMessage("Code:" + row["failcode"].ToString() + "，错误原因：" + row["failinfo"].ToString());
                msg.ShowDialog(this);
            }
        }
        /// <summary>
        /// Rebuilds the rate list. Example: discount value "5%、3%" becomes ["5%","3%"] and is
        /// walked from the end, adding 3% and then 5%; a default of 13% is added, 3% is already
        /// present and 0% is appended; the descending sort then gives 13%, 5%, 3%, 0%.
        /// </summary>
        private void InitTaxRate()
        {
            cmbTaxRate.Enabled = true;
            cmbTaxSign.Enabled = true;
            cmbTaxRate.Items.Clear();
            taxRateList.Clear();
            try
            {
                defaultTax = TaxListInstance.Instance.GetDefaultTaxRate(lblTaxNumber.Text);
                // Text is empty when no discount type is chosen, and then only the defaults, 3%
                // and 0% are used.
                if (discountDic.ContainsKey(cmbDiscoutType.Text))
                {
                    string rate = discountDic[cmbDiscoutType.Text];
                    if (!string.IsNullOrEmpty(rate))
                    {
                        // An underscore form fixes a single rate: the part before the first "_"
                        // becomes the only item and is selected, the tax-sign combo is set to "是"
                        // and both combos are locked. The return skips the default-rate merge and
                        // the rule for codes beginning with "6".
                        if (rate.Contains("_"))
                        {
                            cmbTaxRate.Items.Add(rate.Substring(0, rate.IndexOf("_")));
                            cmbTaxRate.SelectedItem = rate.Substring(0, rate.IndexOf("_"));
                            cmbTaxSign.SelectedItem = "是";
                            cmbTaxSign.Enabled = false;
                            cmbTaxRate.Enabled = false;
                            return;
                        }
                        else
                        {
                            // Replacing "、" with "&" lets both separators split the same way;
                            // blank pieces and repeats are dropped.
                            string[] rates = (rate.Replace("、", "&")).Split('&');
                            if (rates != null && rates.Length > 0)
                            {
                                for (int i = rates.Length - 1; i >= 0; i--)
                                {
                                    if (string.IsNullOrWhiteSpace(rates[i]))
                                        continue;
                                    if (!taxRateList.Contains(rates[i]))
                                    {
                                        taxRateList.Add(rates[i]);
                                    }
                                }
                            }
                        }
                    }
                }
                
                // Default rates, 3% and 0% are added when not already in the list.
                defaultTax.ForEach(f =>
                {
                    if (!string.IsNullOrEmpty(f) && !taxRateList.Contains(f))
                    {
                        taxRateList.Add(f);
                    }
                });
                if (!taxRateList.Contains("3%"))
                {
                    taxRateList.Add("3%");
                }
                if (!taxRateList.Contains("0%"))
                {
                    taxRateList.Add("0%");
                }

                // The sort converts each entry to a number after removing "%". An entry that
                // doesn't parse throws here, and the catch runs while the combo is still empty
                // from the clear above.
                taxRateList = taxRateList.OrderByDescending(o => Convert.ToDouble(o.Replace("%", string.Empty))).ToList();

                cmbTaxRate.Items.Clear();
                taxRateList.ForEach(f =>
                {
                    cmbTaxRate.Items.Add(f);
                });
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
                FrmMessage msg = new FrmMessage();
                msg.LoadMessage("初始化税率信息失败。");
                msg.ShowDialog(this);
            }

            // Runs after the try, so it applies even when building the list failed. Codes
            // beginning with "6" lock the discount, rate and no-tax combos and force their texts.
            if (lblTaxNumber.Text.StartsWith("6"))
            {
                cmbIsDiscount.Enabled = false;
                cmbDiscoutType.Enabled = false;
                cmbNoTaxType.Enabled = false;
                cmbTaxRate.Enabled = false;
                cmbIsDiscount.Text = "是";
                cmbTaxRate.Text = "0%";
                cmbDiscoutType.Text = "不征税";
                cmbNoTaxType.Text = "不征增值税";
            }
        }
        private void InitGoodData()
        {
            // With no row nothing is copied, and the yes/no items of cmbIsDiscount are not added
            // either.
            if (GoodsData == null)
                return;
            goodsId = GoodsData.Cells["id"].Value.ToString();
            goodsTypeName = GoodsData.Cells["goodstypename"].Value.ToString();
            goodsProb = GoodsData.Cells["Prob"].Value.ToString();
            goodsName = GoodsData.Cells["goodsname"].Value.ToString();
            simplecode = GoodsData.Cells["simplecode"].Value.ToString();
            // Names longer than ten characters are cut to ten plus "..."; the hover handlers show
            // the full text in a tooltip.
            if (goodsName.Length > 10)
            {
                lblGoodsName.Text = goodsName.Substring(0, 10) + "...";
            }
            else
            {
                lblGoodsName.Text = goodsName;
            }
            lblTaxNumber.Text = GoodsData.Cells["taxcode"].Value.ToString();
            taxTypeName = GoodsData.Cells["taxtypename"].Value.ToString();
            if (taxTypeName.Length > 10)
            {
                lblTaxTypeName.Text = taxTypeName.Substring(0, 10) + "...";
            }
            else
            {
                lblTaxTypeName.Text = taxTypeName;
            }
            cmbTaxSign.Text = GoodsData.Cells["taxsign"].Value.ToString();
            txtUnit.Text = GoodsData.Cells["unit"].Value.ToString();
            txtPrice.Text = GoodsData.Cells["price"].Value.ToString();
            txtSize.Text = GoodsData.Cells["size"].Value.ToString();
            // An empty isdiscount cell is shown as "否".
            cmbIsDiscount.Text = string.IsNullOrEmpty(GoodsData.Cells["isdiscount"].Value.ToString()) ? "否" : GoodsData.Cells["isdiscount"].Value.ToString();

            cmbDiscoutType.Text = GoodsData.Cells["discounttype"].Value.ToString();
            cmbNoTaxType.Text = GoodsData.Cells["mslx"].Value.ToString();
            cmbTaxRate.Text = GoodsData.Cells["taxratetext"].Value.ToString();
            // These items are added only here and in EditTaxCode, which clears them first, so the
            // combo holds each option once.
            cmbIsDiscount.Items.Add("是"); 
            cmbIsDiscount.Items.Add("否");
        }
        /// <summary>
        /// 初始化优惠政策
        /// </summary>
        /// <param name="xmlInfo"></param>
        public void InitTaxInfo(string xmlInfo)
        {
            // Receives the reply to the rate and discount request. The first pass collects the
            // distinct non-empty ratekey names with empty values. The second pass sets a value for
            // every row whose discountkey names a collected key, so the last matching row wins and
            // rows with unknown keys are ignored.
            try
            {
                cmbDiscoutType.Enabled = true;
                if (cmbIsDiscount.Text != "是")
                {
                    cmbDiscoutType.Enabled = false;
                }
                cmbDiscoutType.Items.Clear();
                discountDic = new Dictionary<string, string>();
                var data = UdpMessageUtil.GetDataFromMessage(xmlInfo);
                // This return leaves the method without reaching InitTaxRate, so the rate combo
                // keeps whatever it held before.
                if (data == null || !data.Tables.Contains("row"))
                {
                    return;
                }
                foreach (DataRow row in data.Tables["row"].Rows)
                {
                    if (!string.IsNullOrEmpty(row["ratekey"].ToString()))
                    {
                        lock (lockObj)
                        {
                            if (!discountDic.ContainsKey(row["ratekey"].ToString()))
                            {
                                discountDic.Add(row["ratekey"].ToString(), string.Empty);
                            }
                        }
                    }
                }

                foreach (DataRow row in data.Tables["row"].Rows)
                {
                    if (!string.IsNullOrEmpty(row["discountkey"].ToString()) && discountDic.ContainsKey(row["discountkey"].ToString()))
                    {
                        lock (lockObj)
                        {
                            discountDic[row["discountkey"].ToString()] = row["discountvalue"].ToString();
                        }
                    }
                }
                // The new items are added through Invoke, on the UI thread; if the handle is not
                // yet created, the dictionary is filled but the combo stays empty.
                if (this.IsHandleCreated)
                {
                    this.Invoke(new Action(() =>
                    {
                        discountDic.ToList().ForEach(f =>
                        {
                            cmbDiscoutType.Items.Add(f.Key);
                        });
                    }
                        ));
                }
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
                FrmMessage msg = new FrmMessage();
                msg.LoadMessage("初始化优惠政策信息失败。");
                msg.ShowDialog(this);
            }
            // Runs after the catch as well, so a bad reply still leaves a rate list made from the
            // defaults, 3% and 0%.
            InitTaxRate();
        }
        private void pboxClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Builds the update message from the fields and sends it; SetSaveResult handles the
        /// answer. Rate "13%" becomes 13 / 100 = 0.13 and is sent as "0.13", while "0%" is sent as
        /// "0.0". Yes/no combos map to "1"/"0", and the discount-type text is sent under both
        /// discounttypeId and discounttype.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {

            if (string.IsNullOrEmpty(cmbTaxRate.Text))
            {
                FrmMessage msg = new FrmMessage();
                msg.LoadMessage("税率不能为空！");
                msg.ShowDialog(this);
                return;
            }
            IBuriedPoint buriedPointPlugin = hostPlguin.BuriedPoint;
            if (buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.点击商品编辑保存按钮);
            }

            Dictionary<string, string> dic = new Dictionary<string, string>();
            dic.Add("goodsid", goodsId);
            dic.Add("goodstypename", goodsTypeName);
            dic.Add("goodsname", goodsName );
            dic.Add("taxcode", lblTaxNumber.Text.Trim());
            dic.Add("taxtypename", taxTypeName );
            dic.Add("simplecode", simplecode);
            if (string.IsNullOrEmpty(cmbTaxRate.Text))
            {
                dic.Add("taxrate", cmbTaxRate.Text);
            }
            else if (cmbTaxRate.Text == "0%")
            {
                dic.Add("taxrate", "0.0");
            }
            else
            {
                double rate = double.Parse(cmbTaxRate.Text.Replace("%", string.Empty).Trim()) / 100;
                dic.Add("taxrate", rate.ToString());
            }

            if (cmbIsDiscount.Text == "是")
            {
                dic.Add("isdiscount", "1");
            }
            else
            {
                dic.Add("isdiscount", "0");
            }
            dic.Add("discounttypeId", cmbDiscoutType.Text);
            dic.Add("discounttype", cmbDiscoutType.Text);
            if (cmbTaxSign.Text == "是")
            {
                dic.Add("taxsign", "1");
            }
            else
            {
                dic.Add("taxsign", "0");
            }

            // "正常税率", or any other text, sends an empty mslx; the three exemption texts send 1, 2
            // and 3.
            if (cmbNoTaxType.Text == "出口免税或其他免税优惠政策")
            {
                dic.Add("mslx", "1");
            }
            else if (cmbNoTaxType.Text == "不征增值税")
            {
                dic.Add("mslx", "2");
            }
            else if (cmbNoTaxType.Text == "普通零税率")
            {
                dic.Add("mslx", "3");
            }
            else
            {
                dic.Add("mslx", string.Empty);
            }

            dic.Add("price", txtPrice.Text.Trim());
            dic.Add("size", txtSize.Text.Trim());
            dic.Add("unit", txtUnit.Text.Trim());

            var info = UdpMessageUtil.JoinUpdateGoodsXml(dic);
            UdpSendMassage(info);
        }

        /// <summary>
        /// The title bar sits at the form's top-left corner, so its mouse coordinates are also the
        /// offset within the borderless form.
        /// </summary>
        private void pnlTop_MouseDown(object sender, MouseEventArgs e)
        {
            this.OnMouseDown(e);
            mousePoint.X = e.X;
            mousePoint.Y = e.Y;
        }

        private void pnlTop_MouseMove(object sender, MouseEventArgs e)
        {
            this.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                // Example: grabbed at (50, 10), with the cursor at screen (600, 300), the form
                // moves to Left 550, Top 290.
                this.Top = MousePosition.Y - mousePoint.Y;
                this.Left = MousePosition.X - mousePoint.X;
            }
        }

        private void FrmEdit_Load(object sender, EventArgs e)
        {
            // Set before the try because the catch logs through it.
            logHelper = hostPlguin.SysLog;
            try
            {
                IConfigsManagerPlugin configPlugin = hostPlguin.SysConfigsManager;
                MadeInvoiceConfig config = configPlugin.ReadPluginConfig<MadeInvoiceConfig>("MadeInvoice", "MadeInvoiceConfig");
                if (config == null)
                {
                    config = new MadeInvoiceConfig();
                }
                bwpIp = string.IsNullOrEmpty(config.RemoteIP) ? "127.0.0.1" : config.RemoteIP;
                // A port that is not a number throws here, so the rate request is never sent and
                // only the log records it.
                bwpPort = string.IsNullOrEmpty(config.InvoiceUdpPort) ? 6666 : Convert.ToInt32(config.InvoiceUdpPort);
                var info = UdpMessageUtil.JoinTaxRateAndDiscountXml(GoodsData.Cells["taxcode"].Value.ToString());
                // The row is copied into the controls before the request goes out, so they are
                // already filled when InitTaxInfo runs.
                InitGoodData(); 
                UdpSendMassage(info);
            }
            catch (Exception ex)
            {
                logHelper.Error(ex.ToString());
            }
        }

        private void cmbTaxRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A rate of 0%, or no rate, selects "普通零税率"; any other rate selects "正常税率".
            if (cmbTaxRate.Text == "0%" || string.IsNullOrEmpty(cmbTaxRate.Text))
            {
                cmbNoTaxType.SelectedItem = "普通零税率";
            }
            else
            {
                cmbNoTaxType.SelectedItem = "正常税率";
            }
        }

        private void cmbIsDiscount_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbIsDiscount.Text == "是")
            {
                cmbDiscoutType.Enabled = true;
                // The discount type is cleared in both branches. For "否" the handler is also
                // called directly, so the rate list is rebuilt without a discount.
                cmbDiscoutType.Text = string.Empty;
            }
            else
            {
                cmbDiscoutType.Enabled = false;
                cmbDiscoutType.Text = string.Empty;
                cmbDiscoutType_SelectedIndexChanged(null, null);
            }
        }

        private void cmbDiscoutType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The old rate is cleared so that it can't stay selected if the new discount type
            // doesn't offer it.
            cmbTaxRate.Text = string.Empty;
            InitTaxRate();
        }

        private void lkbEditTaxNum_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            IBuriedPoint buriedPointPlugin = hostPlguin.BuriedPoint;
            if (buriedPointPlugin != null)
            {
                buriedPointPlugin.PostBuriedPointInfo(ClickEventEnum.点击修改按钮);
            }

            // Modal; FrmTaxList reports the chosen code through EditTaxCode before this call
            // returns.
            FrmTaxList frm = new FrmTaxList();
            frm.Host = this.Host;
            frm.GoodsName = goodsName;
            frm.ChooseTaxCodeEvent += new ChooseTaxCodeHandler(EditTaxCode);
            frm.ShowDialog(this);
        }
        /// <summary>
        /// Takes the code chosen in FrmTaxList, re-enables the combos, clears the discount state
        /// and preselects the first default rate. It then asks for the new code's rate and discount
        /// options, whose reply goes through InitTaxInfo again.
        /// </summary>
        private void EditTaxCode(string taxCode, string taxName, string proB, bool isSystem)
        {
            if (isSystem)
            {
                isSystemStr = "1";
            }
            else
            {
                isSystemStr = "2";
            }
            goodsProb = proB;
            lblTaxNumber.Text = taxCode;
            defaultTax = TaxListInstance.Instance.GetDefaultTaxRate(lblTaxNumber.Text);
            taxTypeName = taxName;
            if (taxTypeName.Length > 10)
            {
                lblTaxTypeName.Text = taxTypeName.Substring(0, 10) + "...";
            }
            else
            {
                lblTaxTypeName.Text = taxTypeName;
            }
            cmbNoTaxType.Enabled = true;
            cmbTaxRate.Enabled = true;
            cmbIsDiscount.Enabled = true;
            cmbTaxSign.Enabled = true;
            cmbDiscoutType.Enabled = false;

            cmbNoTaxType.Text = string.Empty;
            cmbIsDiscount.Items.Clear();
            // The rate items are cleared, so the default rate is set as text only until
            // InitTaxRate refills the list.
            cmbTaxRate.Items.Clear();
            cmbDiscoutType.Items.Clear();
            cmbIsDiscount.Text = "否";
            cmbDiscoutType.Text = string.Empty;
            if (defaultTax != null && defaultTax.Count > 0)
            {
                cmbTaxRate.Text = defaultTax[0];
            }
            cmbNoTaxType.Text = string.Empty;
            cmbIsDiscount.Items.Add("是");
            cmbIsDiscount.Items.Add("否");

            var info = UdpMessageUtil.JoinTaxRateAndDiscountXml(taxCode);
            UdpSendMassage(info);
        }

        private void pboxClose_MouseHover(object sender, EventArgs e)
        {
            // Swaps in the hover image; MouseLeave restores the normal one.
            pboxClose.Image = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.close_hover;
        }

        private void pboxClose_MouseLeave(object sender, EventArgs e)
        {
            pboxClose.Image = global::GALDALIA.SmartCoding.Plugin.Properties.Resources.close;
        }

        private void cmbTaxRate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Characters below 32 (control keys such as Backspace and Enter) pass through. Any
            // printable character is swallowed, so the value can only come from the list. The four
            // handlers below apply the same rule.
            if (e.KeyChar < 32)
            {
                return;
            }
            e.Handled = true;
        }

        private void cmbNoTaxType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 32)
            {
                return;
            }
            e.Handled = true;
        }

        private void cmbIsDiscount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 32)
            {
                return;
            }
            e.Handled = true;
        }

        private void cmbDiscoutType_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 32)
            {
                return;
            }
            e.Handled = true;
        }

        private void cmbTaxSign_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < 32)
            {
                return;
            }
            e.Handled = true;
        }

        private void lblGoodsName_MouseHover(object sender, EventArgs e)
        {
            // A tooltip appears only when the label shows a truncated name, and it is placed at
            // the cursor.
            if (goodsName.Length <= 10)
            {
                return;
            }
            Point point = this.PointToClient(Control.MousePosition);
            toolTip.Show(goodsName, this, point);
        }

        private void lblGoodsName_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
        }

        private void lblTaxTypeName_MouseHover(object sender, EventArgs e)
        {
            // Same rule as the goods-name tooltip, applied to the tax type name.
            if (taxTypeName.Length <= 10)
            {
                return;
            }
            Point point = this.PointToClient(Control.MousePosition);
            toolTip.Show(taxTypeName, this, point);
        }

        private void lblTaxTypeName_MouseLeave(object sender, EventArgs e)
        {
            toolTip.Hide(this);
        }
         
        /// <summary>
        /// Static, so a single lock is shared by every FrmEdit instance; it guards the writes to
        /// discountDic.
        /// </summary>
        static object lockObj = new object();

        //增加反馈功能
        private void FeedBack()
        {
            IHttpSmartCoding smartCodingPlugin = hostPlguin.HttpSmartCoding;
            // The code is read from the label on the UI thread before the task starts, so the task
            // itself touches no controls. goodsName and isSystemStr are read inside the task, and
            // the form does not wait for it to finish before closing.
            string taxCode = lblTaxNumber.Text;
            Task.Factory.StartNew(() =>
            {
                GALDALIA.Plugin.Entity.NetworkChannel.FeedBackInfo feedBackInfo = new GALDALIA.Plugin.Entity.NetworkChannel.FeedBackInfo();
                feedBackInfo.Accepted = new List<bool>();
                feedBackInfo.CommodityCodes = new List<string>();
                feedBackInfo.CommodityNames = new List<string>();
                feedBackInfo.CommodityNames.Add(goodsName);
                feedBackInfo.CommodityCodes.Add(taxCode);
                feedBackInfo.Accepted.Add(isSystemStr == "1");
                smartCodingPlugin.DoFeedBack(feedBackInfo);
            });
        }
    }
}
