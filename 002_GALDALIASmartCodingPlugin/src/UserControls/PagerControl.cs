/*
 * Pages through a record set on behalf of its container. The caller sets TotalCount, and PageSize
 * if not the default 100, then calls Bind, which derives PageCount, clamps CurrentPage, writes the
 * info label and enables the navigation buttons. Each button click goes through GoToPage, which
 * sets the page, rebinds and then raises EventPaging so the listener can load the rows for
 * CurrentPage. The control holds no rows; its properties are the state shared between caller and
 * handler.
 */
using System;
using System.Windows.Forms;

namespace GALDALIA.SmartCoding.Plugin.UserControls
{
    /// <summary>
    /// 分页控件
    /// </summary>
    public partial class PagerControl : UserControl
    {
        /// <summary>
        /// 翻页事件，在当前页改变后触发
        /// </summary>
        public event EventPagingHandler EventPaging;

        /// <summary>
        /// 每页条数
        /// </summary>
        public int PageSize { get; set; } = 100;

        /// <summary>
        /// 当前页（从1开始）
        /// </summary>
        public int CurrentPage { get; set; } = 1;

        /// <summary>
        /// 总条数
        /// </summary>
        public int TotalCount { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        public PagerControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 按总条数和每页条数重新计算总页数，并刷新分页信息
        /// </summary>
        public void Bind()
        {
            // Ceiling division: 250 records at 100 per page give (250+99)/100 = 3 pages, and 0
            // records give 0 pages; a PageSize of 0 throws DivideByZeroException.
            PageCount = (TotalCount + PageSize - 1) / PageSize;
            if (CurrentPage > PageCount)
            {
                // With 0 pages CurrentPage is held at 1 rather than 0, so the label reads 1/0 and
                // all four buttons stay disabled.
                CurrentPage = Math.Max(PageCount, 1);
            }
            lblPageInfo.Text = $"共{TotalCount}条记录，每页{PageSize}条，第{CurrentPage}/{PageCount}页";
            btnFirst.Enabled = btnPrevious.Enabled = CurrentPage > 1;
            btnNext.Enabled = btnLast.Enabled = CurrentPage < PageCount;
        }

        private void GoToPage(int page)
        {
            CurrentPage = page;
            Bind();
            // Raised after Bind, so handlers read the clamped CurrentPage and the refreshed
            // PageCount.
            EventPaging?.Invoke();
        }

        private void btnFirst_Click(object sender, EventArgs e)
        {
            GoToPage(1);
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            GoToPage(CurrentPage - 1);
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            GoToPage(CurrentPage + 1);
        }

        private void btnLast_Click(object sender, EventArgs e)
        {
            GoToPage(PageCount);
        }
    }
}
