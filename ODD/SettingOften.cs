/*
 * Reads and toggles user options stored as attributes and text under XmlRoot/configuration in an
 * XML file, whose path each method receives as an argument. Each toggle method first flips the
 * matching ConfigInfo flag, then finds the first child element with the expected name, writes the
 * new value and saves the file. If the file or element is missing, the in-memory flag still
 * changes but nothing is written. Each getter returns the stored value, or false (an empty path
 * for the sound file) when it cannot be read; errors in the file handling are absorbed.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using ODD.ODDWinService;

namespace ODD
{
    /// <summary>
    /// 设置常用设置
    /// </summary>
    public class SettingOften
    {
        /// <summary>
        /// Default path to the options file under the application folder. The methods here do not
        /// read this field and use the XmlPath they are given instead.
        /// </summary>
        public static string conficXmlSrc = ConfigInfo.ApplicationPath + "/XmlFiles/ODDConfig.xml";

        #region 是否启用窗体置顶

        /// <summary>
        /// 设置窗体置顶
        /// </summary>
        /// <param name="XmlPath"></param>
        public static void IsTopSideSet(string XmlPath)
        {
            // The flag flips before any file access, so ConfigInfo.IsTopSide changes even when the
            // save below fails.
            ConfigInfo.IsTopSide = !ConfigInfo.IsTopSide;
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                // Enumerating as XmlElement means a comment or text node directly under
                // configuration throws an invalid cast, which the catch absorbs.
                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "SystemVariable")
                    {
                        // bool.ToString writes "True" or "False", which Convert.ToBoolean in
                        // IsTopSideGet reads back without regard to case.
                        eleChild.SetAttribute("IsTopSide", ConfigInfo.IsTopSide.ToString());
                        xDoc.Save(XmlPath);
                        // Only this setter raises ConfigInfo.IsUpdate, and only after the save has
                        // succeeded.
                        ConfigInfo.IsUpdate = true;
                        break;

                    }
                }
            }
            catch 
            {
 
            }
        }
        /// <summary>
        /// 获取是否顶置
        /// </summary>
        /// <param name="XmlPath"></param>
        /// <returns></returns>
        public static bool IsTopSideGet(string XmlPath)
        {

            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "SystemVariable")
                    {
                        // A missing IsTopSide attribute makes this access throw, so the method
                        // returns false. A file with no SystemVariable element also ends at false.
                        return Convert.ToBoolean(eleChild.Attributes["IsTopSide"].Value);

                    }
                }
            }
            catch
            {

            }
            return false;
        }
        #endregion

        #region 自动登录
        /// <summary>
        /// 设置自动登录
        /// </summary>
        /// <param name="XmlPath"></param>
        public static void AutoLogInSet(string XmlPath)
        {

            // As in IsTopSideSet, ConfigInfo.AutoLogin changes even if writing fails.
            ConfigInfo.AutoLogin = !ConfigInfo.AutoLogin;
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {
                    if (eleChild.Name == "AutoLogin")
                    {
                        // Stored in the Login attribute of the AutoLogin element; no IsUpdate flag
                        // is raised here.
                        eleChild.SetAttribute("Login", ConfigInfo.AutoLogin.ToString());
                        xDoc.Save(XmlPath);
                        break;
                    }

                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取自动登录
        /// </summary>
        /// <param name="XmlPath"></param>
        /// <returns></returns>
        public static bool AutoLogInGet(string XmlPath)
        {

            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "AutoLogin")
                    {
                        // A value other than "true" or "false" makes Convert.ToBoolean throw, and
                        // the method then returns false.
                        return Convert.ToBoolean(eleChild.Attributes["Login"].Value);

                    }
                }
            }
            catch
            {

            }
            return false;
        }
        #endregion

        #region 是否自动打开聊
        /// <summary>
        /// 设置自动打开聊天框
        /// </summary>
        /// <param name="XmlPath"></param>
        public static void ChatRoomAutoOpen(string XmlPath)
        {
            // ConfigInfo.AutoOpen is flipped before the file is touched.
            ConfigInfo.AutoOpen = !ConfigInfo.AutoOpen;
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
               

                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");


                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "ChatRoomAutoOpen")
                    {
                        // Writes to the AutoOpen attribute of the ChatRoomAutoOpen element, which
                        // ChatRoomAutoGet reads back.
                        eleChild.SetAttribute("AutoOpen", ConfigInfo.AutoOpen.ToString());
                        xDoc.Save(XmlPath);
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 获取是否自动打开聊天框
        /// </summary>
        /// <param name="XmlPath"></param>
        /// <returns></returns>
        public static bool ChatRoomAutoGet(string XmlPath)
        {
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");


                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "ChatRoomAutoOpen")
                    {
                        // Returns on the first ChatRoomAutoOpen element; any later ones are
                        // ignored.
                        return Convert.ToBoolean(eleChild.Attributes["AutoOpen"].Value);   
                       
                    }
                }
            }
            catch
            {

            }
            return false;
        }
        #endregion
        #region 音乐文件设置
        /// <summary>
        /// 设置音文件路径
        /// </summary>
        /// <param name="XmlPath"></param>
        /// <param name="SoundFilePath"></param>
        public static void SoundFilePathSet(string XmlPath, string SoundFilePath)
        {
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "SoundFilePath")
                    {
                        // eleChild["NewChat"] is the first child element named NewChat. If it is
                        // absent, the null access throws before Save and the file is left
                        // unchanged. Saving a path always sets the type attribute to "1".
                        eleChild["NewChat"].SetAttribute("type","1");
                        eleChild["NewChat"].InnerText = SoundFilePath;
                      
                        xDoc.Save(XmlPath);
                        break;
                    }


                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// 获取音乐文件
        /// </summary>
        /// <param name="XmlPath"></param>
        /// <returns></returns>
        public static string SoundFilePathGet(string XmlPath,out int SoundType)
        {
            // Values returned when nothing can be read: an empty path and SoundType 0.
            string SoundFilePath = "";
            SoundType = 0;
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(XmlPath, true);
                XmlNode xRoot = null;
                XmlNode xConf = null;

                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "SoundFilePath")
                    {
                        // The type is read before the path, so if it fails to parse, the method
                        // returns "" with SoundType 0. For example, <NewChat
                        // type="1">C:\s.wav</NewChat> yields "C:\s.wav" and SoundType 1.
                        SoundType = Convert.ToInt32(eleChild["NewChat"].Attributes["type"].Value);
                        SoundFilePath = eleChild["NewChat"].InnerText;
                        break;
                    }


                }
            }
            catch
            {
                return SoundFilePath;
            }
            return SoundFilePath;

        }
        #endregion
    }

}
