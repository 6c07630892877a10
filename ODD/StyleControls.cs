using System;
using System.Windows.Forms;
using System.Drawing;
using System.Xml;

using DalnoVo.Utils;

namespace ODD
{
    internal class StyleControls
    {
        static private bool IsFirst = true;
        /// <summary>
        /// 获取颜色
        /// </summary>
        /// <param name="ControlType"></param>
        /// <returns></returns>
        public Color ColorGet(string ControlType)
        {
            Color bgColor = Color.FromArgb(231, 234, 239);
            try
            {
                XmlDocument xDoc = DalnoVo.Utils.XmlProvider.GetInstance().XmlDocIni(ConfigInfo.ApplicationPath + "/Skins/" + ConfigInfo.SkinsName + ".xml", true);
                XmlNode xRoot = null;
                XmlNode xConf = null;
                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode(ControlType.ToLower() + "Skins");
                foreach (XmlElement eleChild in xConf)
                {
                    if (eleChild.Name == "BGColor")
                    {
                        bgColor = Color.FromArgb(Convert.ToInt32(eleChild.GetAttribute("R")), Convert.ToInt32(eleChild.GetAttribute("G")), Convert.ToInt32(eleChild.GetAttribute("B")));
                        break;
                    }
                }
            }
            catch
            {
            }
            return bgColor;
        }

        /// <summary>
        /// 设置窗体置顶
        /// </summary>
        public void IsTopSideGet()
        {
            if (ConfigInfo.ApplicationPath == string.Empty)
            {
                ConfigInfo.ApplicationPath = Application.StartupPath;
            }
            XmlDocument xDoc = XmlProvider.GetInstance().XmlDocIni(Globals.AppPath + "/XmlFiles/ODDConfig.xml", true);
            XmlNode xRoot = null;
            XmlNode xConf = null;
            try
            {
                xRoot = xDoc.SelectSingleNode("XmlRoot");
                xConf = xRoot.SelectSingleNode("configuration");

                foreach (XmlElement eleChild in xConf)
                {

                    if (eleChild.Name == "SystemVariable")
                    {
                        ConfigInfo.IsTopSide = Convert.ToBoolean(eleChild.GetAttribute("IsTopSide"));
                        if (!IsFirst)
                            break;
                        ConfigInfo.IsUpdate = true;
                        IsFirst = false;
                        break;
                    }
                }

                foreach (XmlElement eleChild in xConf)
                {
                    //设置皮肤
                    if (eleChild.Name == "SkinsName")
                    {
                        ConfigInfo.SkinsName = eleChild.GetAttribute("SkinsName");
                        break;
                    }
                }
                foreach (XmlElement eleChild in xConf)
                {
                    //设置自动登录
                    if (eleChild.Name == "AutoLogin")
                    {
                        ConfigInfo.AutoLogin = Convert.ToBoolean(eleChild.GetAttribute("Login"));
                        break;
                    }
                }
                foreach (XmlElement eleChild in xConf)
                {
                    //设置聊天框自动打开
                    if (eleChild.Name == "ChatRoomAutoOpen")
                    {
                        ConfigInfo.AutoOpen = Convert.ToBoolean(eleChild.GetAttribute("AutoOpen"));
                        break;
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 窗体控件设置
        /// </summary>
        /// <param name="SForm"></param>
        public static void StyleForm(Form SForm)
        {
            StyleControls sCtrl = new StyleControls();

            sCtrl.IsTopSideGet();
            SForm.BackColor = sCtrl.ColorGet("Form");
            SForm.TopMost = ConfigInfo.IsTopSide;
        }

        public static void StylePanel(Panel SPanel)
        {
            SPanel.BackColor = Color.FromArgb(246, 249, 250);
        }
        public static void StylePanel(Panel[] SPanel)
        {
            foreach (Panel sp in SPanel)
            {
                StylePanel(sp);
            }
        }

        public static void StyleTextBox(TextBox STextBox)
        {
            STextBox.BorderStyle = BorderStyle.FixedSingle;
        }

        public static void StyleTextBox(TextBox STextBox, int SType)
        {
            STextBox.BorderStyle = BorderStyle.None;
            STextBox.BackColor = Color.FromArgb(231, 234, 239); ;
        }

        public static void StyleTextBox(TextBox[] STextBox)
        {
            foreach (TextBox txtBox in STextBox)
            {
                StyleTextBox(txtBox);
            }
        }


        public static void StyleTextBox(TextBox[] STextBox, int SType)
        {
            foreach (TextBox txtBox in STextBox)
            {
                StyleTextBox(txtBox, SType);
            }
        }

        public static void StyleTreeView(TreeView STreeView)
        {

        }

        public static void StyleButton(Button SButton)
        {
            SButton.FlatStyle = FlatStyle.Flat;
            SButton.BackColor = Color.FromArgb(229, 234, 238);
            SButton.FlatAppearance.BorderColor = Color.FromArgb(150, 172, 194);

        }

        public static void StyleButton(params Button[] SButton)
        {
            foreach (Button btn in SButton)
            {
                StyleButton(btn);
            }
        }


        public static void StyleLinkLabel(LinkLabel SLinkLabel)
        {
            SLinkLabel.ForeColor = Color.FromArgb(0, 0, 153);
        }

        public static void StyleLinkLabel(LinkLabel[] SLinkLabel)
        {
            foreach (LinkLabel ll in SLinkLabel)
            {
                StyleLinkLabel(ll);
            }
        }

        public static void StyleComooBox(ComboBox SComboBox)
        {
            SComboBox.BackColor = Color.FromArgb(178, 180, 192);
        }
        public static void StyleComooBox(ComboBox[] SComboBox)
        {
            foreach (ComboBox comb in SComboBox)
            {
                StyleComooBox(comb);
            }
        }

        public static void StyleLabel(Label SLabel)
        {

        }

        public static void StyleLabel(Label SLabel, int ThisType)
        {

        }

        public static void StyleLabel(Label[] SLabel)
        {
            foreach (Label lbl in SLabel)
            {
                StyleLabel(lbl);
            }
        }

        public static void StyleLabel(Label[] SLabel, int ThisType)
        {
            foreach (Label lbl in SLabel)
            {
                StyleLabel(lbl, ThisType);
            }
        }

        public static void StyleGroupBox(GroupBox SGroupBox)
        {

        }

        public static void StyleGroupBox(GroupBox[] SGroupBox)
        {
            foreach (GroupBox gb in SGroupBox)
            {
                StyleGroupBox(gb);
            }
        }
    }
}
