namespace BrivaTor.Properties
{
    /// <summary>
    /// 强类型资源类：程序用到的图片（均为空白占位图）。
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("BrivaTor.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap Delete
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Delete"); }
        }

        internal static global::System.Drawing.Bitmap Download
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Download"); }
        }

        internal static global::System.Drawing.Bitmap EditIcon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("EditIcon"); }
        }

        internal static global::System.Drawing.Bitmap Empty
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Empty"); }
        }

        internal static global::System.Drawing.Bitmap End
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("End"); }
        }

        internal static global::System.Drawing.Bitmap IE
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("IE"); }
        }

        internal static global::System.Drawing.Bitmap KeYuan
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("KeYuan"); }
        }

        internal static global::System.Drawing.Bitmap Metro
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Metro"); }
        }

        internal static global::System.Drawing.Bitmap My_Favourites__F_
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("My_Favourites__F_"); }
        }

        internal static global::System.Drawing.Bitmap NetKeYuan
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NetKeYuan"); }
        }

        internal static global::System.Drawing.Bitmap NewIcon
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NewIcon"); }
        }

        internal static global::System.Drawing.Bitmap NoImage1
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("NoImage1"); }
        }

        internal static global::System.Drawing.Bitmap Options
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Options"); }
        }

        internal static global::System.Drawing.Bitmap PrintPreviewHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("PrintPreviewHS"); }
        }

        internal static global::System.Drawing.Bitmap Refresh
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Refresh"); }
        }

        internal static global::System.Drawing.Bitmap Refresh3
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Refresh3"); }
        }

        internal static global::System.Drawing.Bitmap SendMail
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("SendMail"); }
        }

        internal static global::System.Drawing.Bitmap Share
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Share"); }
        }

        internal static global::System.Drawing.Bitmap ToolsManage
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ToolsManage"); }
        }

        internal static global::System.Drawing.Bitmap TuPian
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("TuPian"); }
        }

        internal static global::System.Drawing.Bitmap ZennoDor
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZennoDor"); }
        }

        internal static global::System.Drawing.Bitmap ZhiDian
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ZhiDian"); }
        }

        internal static global::System.Drawing.Bitmap icon_more
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("icon_more"); }
        }

        internal static global::System.Drawing.Bitmap run
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("run"); }
        }

        internal static global::System.Drawing.Bitmap saveHS
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("saveHS"); }
        }

        internal static global::System.Drawing.Bitmap stop
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("stop"); }
        }

    }
}
