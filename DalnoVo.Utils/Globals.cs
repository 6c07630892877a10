using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Xml;

namespace DalnoVo.Utils
{
    public class Globals
    {
        /// <summary>
        /// 程序所在目录
        /// </summary>
        public static string AppPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        /// <summary>
        /// 打开浏览器
        /// </summary>
        /// <param name="url">网址，为空时打开浏览器</param>
        public static void OpenIE(string url)
        {
            // Only the exact empty string opens a bare browser. On Unix the url goes through
            // xdg-open; elsewhere Process.Start hands it to the shell association.
            if (url == "")
                Process.Start("iexplore.exe");
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
                Process.Start("xdg-open", url);
            else
                Process.Start(url);
        }

        /// <summary>
        /// 启动外部程序
        /// </summary>
        /// <param name="exe">程序名</param>
        public static void ExeStart(string exe)
        {
            Process.Start(exe);
        }

        /// <summary>
        /// 获取系统声音文件名
        /// </summary>
        /// <param name="xmlPath">配置文件</param>
        /// <param name="index">声音编号</param>
        /// <returns>声音文件名</returns>
        public static string SoundGet(string xmlPath, int index)
        {
            XmlDocument xDoc = XmlProvider.GetInstance().XmlDocIni(xmlPath, true);
            // The Id attribute is matched as text, so index 3 selects Sound[@Id='3']. No match
            // gives an empty string.
            XmlNode xn = xDoc.SelectSingleNode("XmlRoot/configuration/SystemSounds/Sound[@Id='" + index + "']");
            return xn == null ? string.Empty : xn.InnerText;
        }

        /// <summary>
        /// 获取新交谈提示音文件
        /// </summary>
        /// <returns>声音文件路径</returns>
        public static string NewChattingSoundFileGet()
        {
            string xmlPath = AppPath + "/XmlFiles/ODDConfig.xml";
            XmlElement xe = (XmlElement)XmlProvider.GetInstance().XmlDocIni(xmlPath, true).SelectSingleNode("XmlRoot/configuration/SoundFilePath/NewChat");
            // The custom file is used only when type is "1" and the file exists on disk. Otherwise
            // sound 3 from the Sounds folder under AppPath is the fallback.
            if (xe != null && xe.GetAttribute("type") == "1" && File.Exists(xe.InnerText))
                return xe.InnerText;
            return AppPath + "/Sounds/" + SoundGet(xmlPath, 3);
        }

        /// <summary>
        /// 读取图片
        /// </summary>
        /// <param name="path">图片地址（相对程序目录或网址）</param>
        /// <returns>图片</returns>
        public static Image GetImagePath(string path)
        {
            // The prefix test ignores case and also catches "https" addresses.
            if (path.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                using (WebClient client = new WebClient())
                    return Image.FromStream(new MemoryStream(client.DownloadData(path))); //图片使用期间其流须保持打开
            }
            // Relative paths resolve against AppPath, not the working directory, so the result
            // does not depend on where the program was started.
            return Image.FromFile(Path.IsPathRooted(path) ? path : Path.Combine(AppPath, path));
        }

        /// <summary>
        /// 获取本机MAC地址
        /// </summary>
        public static string GetMacAddress()
        {
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Takes the first non-loopback adapter that has an address, in enumeration order,
                // formatted as hyphenated hex such as "00-1A-2B-3C-4D-5E".
                if (ni.NetworkInterfaceType != NetworkInterfaceType.Loopback && ni.GetPhysicalAddress().GetAddressBytes().Length > 0)
                    return BitConverter.ToString(ni.GetPhysicalAddress().GetAddressBytes());
            }
            return string.Empty;
        }

        /// <summary>
        /// 获取本机IP地址
        /// </summary>
        public static string GetIPAddress()
        {
            foreach (IPAddress ip in Dns.GetHostAddresses(Dns.GetHostName()))
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    return ip.ToString();
            }
            return IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// 获取本机名称
        /// </summary>
        public static string GetComputerName()
        {
            return Environment.MachineName;
        }

        /// <summary>
        /// 查找目录
        /// </summary>
        /// <param name="path">目录</param>
        /// <param name="create">不存在时是否创建</param>
        /// <returns>目录是否存在</returns>
        public static bool DirectoryFind(string path, bool create)
        {
            // With create false this only checks; the result always reflects the directory's state
            // after the optional creation.
            if (!Directory.Exists(path) && create)
                Directory.CreateDirectory(path);
            return Directory.Exists(path);
        }
    }
}
