namespace Penguin.Controls.HRSFX002000
{
    /// <summary>
    /// 新闻滚动列表控件中的单条新闻类
    /// </summary>
    internal class NewsItemClass
    {
        /// <summary>
        /// 设置坐标点
        /// </summary>
        public int X;
        /// <summary>
        /// 设置Y坐标点
        /// </summary>
        public int Y;
        /// <summary>
        /// 设置　　　宽度
        /// </summary>
        public int Width;
        /// <summary>
        /// 设置　　　高度
        /// </summary>
        public int Height;

        /// <summary>
        /// 设置ID
        /// </summary>
        private string _ID;

        /// <summary>
        /// 新闻的ID
        /// </summary>
        public string NewsID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 新闻的供应商ID
        /// </summary>
        private  string _vendorID;

        /// <summary>
        /// 新闻的供应商ID
        /// </summary>
        public string VendorID
        {
            get { return _vendorID; }
            set { _vendorID = value; }
        }
        /// <summary>
        /// 新闻的日期时间
        /// </summary>
        private string _fullTime;

        /// <summary>
        /// 新闻的日期时间
        /// </summary>
        public string FullTime
        {
            get { return _fullTime; }
            set { _fullTime = value; }
        }
        /// <summary>
        ///　新闻的时间
        /// </summary>
        private string _time;

        /// <summary>
        ///　新闻的时间
        /// </summary>
        public string Time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// 新闻的标题
        /// </summary>
        private string _title;

        /// <summary>
        /// 新闻的标题
        /// </summary>
        public string Title
        {
            get { return _title;}
            set { _title=value;}
        }


        /// <summary>
        /// 新闻滚动列表控件中的单条新闻类
        /// </summary>
        public NewsItemClass()
        {

        }

        /// <summary>
        /// 判断点是否在条状区域中
        /// </summary>
        /// <param name="x">点的X坐标</param>
        /// <param name="y">点的Y坐标</param>
        /// <returns>是否在条状区域中</returns>
        public bool IsClicked(int x,int y)
        {
            bool isc = false;
            // Hit test is horizontal only: y is ignored, so any vertical position counts once x
            // falls in range. Both edges are exclusive, e.g. X=100, Width=50 matches x from 101 to
            // 149 only.
            if (X < x && x <X+Width )
            {
                isc = true;
            }
            return isc;
        }

        /// <summary>
        /// 显示新闻明细
        /// </summary>
        public void ShowNewsDetails()
        {
            // The window comes from GetInstance with this item's id, vendor, date-time and title;
            // Time is not passed.
            Penguin.Forms.NewsDetails news = Penguin.Forms.NewsDetails.GetInstance(_ID, _vendorID,_fullTime, _title);
            // The font size is applied only when the window is not yet visible; an already open
            // window is just focused and keeps its current size.
            if (!news.Visible)
            {
                news.FontSize(Penguin.AppCode.Data.Workspace.FontSize);
                news.Show ();
            }
            else
            {
                news.Focus();
            }
            // Runs on both branches, so the detail is requested again even when the window was
            // already open.
            news.GetNewsDetail();
        }

    }
}
