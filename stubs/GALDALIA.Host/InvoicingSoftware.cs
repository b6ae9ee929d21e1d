// Stand-in of the invoicing software that answers the smart-coding plug-in over UDP on 127.0.0.1. A request is the
// Base64 the encryptData stand-in writes; the reply goes as GBK text to the sender's address on the reply port.
// The goods come from and are stored to goods.json, and the policies of getTaxRateAndDiscount come from
// policies.json (policy name: its rates).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Newtonsoft.Json;

namespace GALDALIA.Host
{
    public class InvoicingSoftware : IDisposable
    {
        private static readonly string[] GoodsColumns =
        {
            "id", "goodstypename", "goodsname", "taxcode", "taxtypename", "taxrate", "isdiscount", "discounttypeId",
            "discounttype", "taxsign", "price", "size", "unit", "mslx", "simplecode"
        };

        private readonly string goodsFile;
        private readonly string policyFile;
        private readonly int replyPort;
        private readonly UdpClient socket;

        /// <param name="dataPath">the folder of goods.json and policies.json</param>
        public InvoicingSoftware(string dataPath, int port, int replyPort)
        {
            goodsFile = Path.Combine(dataPath, "goods.json");
            policyFile = Path.Combine(dataPath, "policies.json");
            this.replyPort = replyPort;
            socket = new UdpClient(new IPEndPoint(IPAddress.Loopback, port));
            new Thread(Serve) { IsBackground = true }.Start();
        }

        private void Serve()
        {
            while (true)
            {
                var remote = new IPEndPoint(IPAddress.Any, 0);
                byte[] data;
                try
                {
                    data = socket.Receive(ref remote);
                }
                catch (Exception)
                {
                    return;
                }
                try
                {
                    var request = Encoding.UTF8.GetString(Convert.FromBase64String(Encoding.ASCII.GetString(data)));
                    var parts = request.Split(new[] { "@@@" }, 3, StringSplitOptions.None);
                    var root = XDocument.Parse(parts[2]).Root;
                    var reply = Encoding.GetEncoding("gbk").GetBytes($"znfm@@@{parts[1]}@@@<?xml version=\"1.0\" encoding=\"gbk\"?>{Answer(parts[1], root).ToString(SaveOptions.DisableFormatting)}");
                    socket.Send(reply, reply.Length, new IPEndPoint(remote.Address, replyPort));
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("开票软件：无法处理的请求：" + ex.Message);
                }
            }
        }

        private XElement Answer(string command, XElement request)
        {
            var goods = JsonConvert.DeserializeObject<List<Dictionary<string, string>>>(File.ReadAllText(goodsFile));
            switch (command)
            {
                case "GetGoods":
                    var page = int.Parse((string)request.Element("page"));
                    var pageSize = int.Parse((string)request.Element("pagesize"));
                    var found = goods.Where(g => g["goodsname"].Contains((string)request.Element("goodsname"))).ToList();
                    return new XElement("root",
                        new XElement("total", new XElement("count", found.Count)),
                        found.Skip((page - 1) * pageSize).Take(pageSize)
                            .Select(g => new XElement("goods", GoodsColumns.Select(c => new XElement(c, g.TryGetValue(c, out var value) ? value : string.Empty)))));
                case "getTaxRateAndDiscount":
                    var policies = JsonConvert.DeserializeObject<Dictionary<string, string>>(File.ReadAllText(policyFile));
                    return new XElement("root", policies.Select(p =>
                        new XElement("row", new XElement("ratekey", p.Key), new XElement("discountkey", p.Key), new XElement("discountvalue", p.Value))));
                case "updategoods":
                    var id = (string)request.Element("goodsid");
                    var item = goods.FirstOrDefault(g => g["id"] == id);
                    if (item == null)
                        return Result("FALSE", "1001", "商品不存在：" + id);
                    foreach (var field in request.Elements().Where(e => e.Name != "goodsid"))
                    {
                        item[field.Name.LocalName] = field.Value;
                    }
                    File.WriteAllText(goodsFile, JsonConvert.SerializeObject(goods, Formatting.Indented));
                    return Result("TRUE", string.Empty, string.Empty);
                default:
                    throw new NotSupportedException(command);
            }
        }

        private static XElement Result(string result, string failCode, string failInfo) =>
            new XElement("root", new XElement("row", new XElement("RESULT", result), new XElement("failcode", failCode), new XElement("failinfo", failInfo)));

        public void Dispose()
        {
            socket.Close();
        }
    }
}
