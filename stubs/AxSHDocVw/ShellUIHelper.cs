// 替代品：Internet Explorer 的 ShellUIHelper（SHDocVw.dll 的 COM 对象，管理收藏夹）。
// 这里没有 IE：AddFavorite 直接在收藏夹文件夹里写一个 Internet 快捷方式（.url），
// ShowBrowserUI("OrganizeFavorites") 用系统的文件管理器打开收藏夹文件夹。
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace SHDocVw
{
    public class ShellUIHelper
    {
        /// <summary>浏览器画面列出的收藏夹文件夹；Mono 在 Linux 上没有这个路径，取 Windows 的默认位置（用户目录下的 Favorites）。</summary>
        private static string FavoritesFolder()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Favorites);
            if (path.Length == 0) path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Favorites");
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>以 Title（为空时用地址）为文件名，文件名中不能用的字符换成 '_'；同名的快捷方式被覆盖。</summary>
        public void AddFavorite(string URL, ref object Title)
        {
            string name = Title == null ? string.Empty : Title.ToString().Trim();
            if (name.Length == 0) name = URL;
            foreach (char c in "\\/:*?\"<>|\t\r\n") name = name.Replace(c, '_');
            string content = "[InternetShortcut]\r\nURL=" + URL + "\r\n";
            File.WriteAllBytes(Path.Combine(FavoritesFolder(), name + ".url"), Encoding.Default.GetBytes(content));
        }

        public object ShowBrowserUI(string bstrName, ref object pvarIn)
        {
            // Any name other than OrganizeFavorites throws NotSupportedException in this stub,
            // while IE's ShellUIHelper also opens other browser dialogs by name.
            if (bstrName != "OrganizeFavorites") throw new NotSupportedException(bstrName);
            Process.Start(new ProcessStartInfo(FavoritesFolder()) { UseShellExecute = true });
            return null;
        }
    }
}
