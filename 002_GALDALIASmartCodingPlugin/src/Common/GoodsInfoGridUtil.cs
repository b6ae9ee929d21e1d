/*
 * Converts goods rows between their stored codes and the text a grid shows, and back again.
 * ResetBindTable adds any missing helper columns, numbers rows across pages, turns flag and
 * exemption codes into Chinese labels and formats the tax rate as a percentage. Outside optimize
 * mode it also fills Prob and IsIgnore from the local goods store, and it returns a new table with
 * the same schema. The SetCheckData overloads read those formatted rows, from a table or from grid
 * rows, into GoodsInfo objects, and use ToCode to undo the labels. They therefore expect input
 * that has already passed through ResetBindTable.
 */
using GALDALIA.SmartCoding.Plugin.Model;
using GALDALIA.SmartCoding.Plugin.UserControls;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin.Common
{
    public static class GoodsInfoGridUtil
    {
        /// <summary>
        /// 重置列表数据
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="pager"></param>
        /// <param name="isOptimize"></param>
        /// <returns></returns>
        public static DataTable ResetBindTable(DataTable dt, PagerControl pager, bool isOptimize = false)
        {
            // Each helper column is added only if it is absent, so the method can run again on a
            // table it has already formatted; a column added by name alone is string typed.
            if (!dt.Columns.Contains("RowNum"))
            {
                dt.Columns.Add("RowNum");
            }
            if (!dt.Columns.Contains("mslx"))
            {
                dt.Columns.Add("mslx");
            }
            if (!dt.Columns.Contains("edit"))
            {
                dt.Columns.Add("edit");
            }
            if (!dt.Columns.Contains("taxratetext"))
            {
                dt.Columns.Add("taxratetext");
            }
            if (!dt.Columns.Contains("Prob"))
            {
                dt.Columns.Add("Prob");
            }
            if (!dt.Columns.Contains("IsIgnore"))
            {
                dt.Columns.Add("IsIgnore");
            }
            if (!dt.Columns.Contains("IsOptimize"))
            {
                dt.Columns.Add("IsOptimize");
            }
            if (!dt.Columns.Contains("IsEmptyCode"))
            {
                dt.Columns.Add("IsEmptyCode");
            }
            // Ids are collected first so that the local store is queried once for the whole page
            // instead of once per row.
            List<string> listGoodsIds = new List<string>();
            foreach (DataRow dr in dt.Rows)
            {
                listGoodsIds.Add(dr["Id"].ToString());
            }
            //加载本地所有商品信息
            List<GoodsInfo> listGoodsInfo = SqliteUtil.GetLoacalGoodsInfo(listGoodsIds);
            // Clone copies only the schema. The rows below are edited in place in dt and their
            // values are then copied into bindTable, so the caller's table ends up holding the
            // same display values.
            var bindTable = dt.Clone();
            int intNum = 0;
            foreach (DataRow dr in dt.Rows)
            {
                // This check runs before the optimize swap below, so IsEmptyCode marks rows whose
                // original tax code was empty. In optimize mode the table must also carry the New*
                // columns that are read for rows whose IsOptimize is "1".
                if (isOptimize&&string.IsNullOrEmpty(dr["taxcode"].ToString()))
                {
                    dr["IsEmptyCode"] = "1";
                }
                // Accepting an optimization replaces the current code, rate, probability, tax
                // type, discount fields and mslx with the suggested New* values before they are
                // formatted.
                if (isOptimize && dr["IsOptimize"].ToString() == "1")
                {
                    dr["taxcode"] = dr["NewTaxCode"].ToString();
                    dr["taxrate"] = dr["NewTaxRate"].ToString();
                    dr["Prob"] = dr["NewProb"].ToString();
                    dr["taxtypename"] = dr["NewtTaxTypeName"].ToString();
                    dr["IsDiscount"] = dr["NewIsDiscount"].ToString();
                    dr["DiscountType"] = dr["NewDiscountType"].ToString();
                    dr["mslx"] = dr["Newmslx"].ToString();
                }
                intNum++;
                // Numbering continues across pages: on page 3 with PageSize 20, the second row
                // gets (3 - 1) * 20 + 2 = 42.
                dr["RowNum"] = (pager.CurrentPage - 1) * pager.PageSize + intNum;
                dr["edit"] = "修改";
                // After this point isdiscount holds display text; SetCheckData turns it back into
                // "1"/"0".
                if (dr["isdiscount"].ToString() == "1")
                {
                    dr["isdiscount"] = "是";
                }
                else
                {
                    dr["isdiscount"] = "否";
                }
                // Rates are stored as fractions and shown as percentages, so "0.25" becomes 25 and
                // then "25%". A value that does not parse as a number is shown unchanged.
                if (!string.IsNullOrEmpty(dr["taxrate"].ToString()))
                {
                    try
                    {
                        dr["taxratetext"] = (Convert.ToDouble(dr["taxrate"]) * 100).ToString("G0") + "%";
                    }
                    catch
                    {
                        dr["taxratetext"] = dr["taxrate"];
                    }

                }
                // Like isdiscount, taxsign becomes "是" for "1" and "否" for anything else,
                // including an empty value.
                if (dr["taxsign"].ToString() == "1")
                {
                    dr["taxsign"] = "是";
                }
                else
                {
                    dr["taxsign"] = "否";
                }
                // Rows are matched to stored goods by id; if the store holds several entries for
                // one id, the first one is used.
                var info = listGoodsInfo.FirstOrDefault(f => f.GoodsId == dr["Id"].ToString());
                // In optimize mode Prob already comes from NewProb or from the source row, so the
                // stored values are applied only in normal mode.
                if (!isOptimize && info != null)
                {
                    dr["Prob"] = info.Prob;
                    dr["IsIgnore"] = info.IsIgnore ? "1" : "0";
                }
                // Codes 1, 2 and 3 map to the three exemption labels. Any other value, including
                // an empty one, is shown with the normal-rate label, which ToCode later turns into
                // an empty string.
                if (dr["mslx"].ToString() == "1")
                {
                    dr["mslx"] = "出口免税或其他免税优惠政策";
                }
                else if (dr["mslx"].ToString() == "2")
                {
                    dr["mslx"] = "不征增值税";
                }
                else if (dr["mslx"].ToString() == "3")
                {
                    dr["mslx"] = "普通零税率";
                }
                else
                {
                    dr["mslx"] = "正常税率";
                }
                bindTable.Rows.Add(dr.ItemArray);
            }
            return bindTable;
        }

        /// <summary>
        /// 是否及免税类型的显示文字转回编码，正常税率为空
        /// </summary>
        private static string ToCode(string text)
        {
            // "是" and the code-1 exemption label both give "1", and "否" gives "0". The normal-rate
            // label and any unknown text give an empty string, so a taxsign of "否" comes back as
            // "0" while a normal-rate mslx comes back as "".
            switch (text)
            {
                case "是":
                case "出口免税或其他免税优惠政策":
                    return "1";
                case "否":
                    return "0";
                case "不征增值税":
                    return "2";
                case "普通零税率":
                    return "3";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 获取选中焦点行数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<GoodsInfo> SetCheckData(DataTable dt)
        {
            // Builds one GoodsInfo per row from the already formatted table; ToCode turns the
            // display text set by ResetBindTable back into the codes.
            var listGoodsInfo = new List<GoodsInfo>();
            // DataRow lookups by name fall back to a case-insensitive match, so "id" and
            // "IsDiscount" find the "Id" and "isdiscount" columns that ResetBindTable works with.
            foreach (DataRow dr in dt.Rows)
            {
                GoodsInfo check = new GoodsInfo()
                {
                    GoodsId = dr["id"].ToString(),
                    GoodsTypeName = dr["goodstypename"].ToString(),
                    GoodsName = dr["goodsname"].ToString(),
                    TaxCode = dr["taxcode"].ToString(),
                    TaxRate = dr["taxrate"].ToString(),
                    TaxTypeName = dr["taxtypename"].ToString(),
                    IsDiscount = ToCode(dr["IsDiscount"].ToString()),
                    DiscountTypeId = dr["discounttypeId"].ToString(),
                    DiscountType = dr["discounttype"].ToString(),
                    TaxSign = ToCode(dr["taxsign"].ToString()),
                    Price = dr["price"].ToString(),
                    Size = dr["size"].ToString(),
                    Unit = dr["unit"].ToString(),
                    Prob = dr["Prob"].ToString(),
                    Mslx = ToCode(dr["mslx"].ToString()),
                    IsIgnore = dr["IsIgnore"].ToString() == "1",
                    SimpleCode = dr["simplecode"].ToString()
                };
                listGoodsInfo.Add(check);
            }
            return listGoodsInfo;
        }

        /// <summary>
        /// 获取选中焦点行数据
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static List<GoodsInfo> SetCheckData(List<DataGridViewRow> dt)
        {
            var listGoodsInfo = new List<GoodsInfo>();

            // Uses the same mapping as the DataTable overload but reads cell values from grid
            // rows. Each named column must exist in the grid and each cell must hold a value,
            // because Value.ToString() is called on it directly.
            foreach (DataGridViewRow dr in dt)
            {
                GoodsInfo check = new GoodsInfo()
                {
                    GoodsId = dr.Cells["id"].Value.ToString(),
                    GoodsTypeName = dr.Cells["goodstypename"].Value.ToString(),
                    GoodsName = dr.Cells["goodsname"].Value.ToString(),
                    TaxCode = dr.Cells["taxcode"].Value.ToString(),
                    TaxRate = dr.Cells["taxrate"].Value.ToString(),
                    TaxTypeName = dr.Cells["taxtypename"].Value.ToString(),
                    IsDiscount = ToCode(dr.Cells["IsDiscount"].Value.ToString()),
                    DiscountTypeId = dr.Cells["discounttypeId"].Value.ToString(),
                    DiscountType = dr.Cells["discounttype"].Value.ToString(),
                    TaxSign = ToCode(dr.Cells["taxsign"].Value.ToString()),
                    Price = dr.Cells["price"].Value.ToString(),
                    Size = dr.Cells["size"].Value.ToString(),
                    Unit = dr.Cells["unit"].Value.ToString(),
                    Mslx = ToCode(dr.Cells["mslx"].Value.ToString()),
                    Prob = dr.Cells["Prob"].Value.ToString(),
                    IsIgnore = dr.Cells["IsIgnore"].Value.ToString() == "1",
                    SimpleCode = dr.Cells["simplecode"].Value.ToString()
                };
                listGoodsInfo.Add(check);
            }
            return listGoodsInfo;
        }
    }
}
