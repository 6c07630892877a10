using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace WindowsControlLibrary
{
    /// <summary>
    /// 表情选择控件：按数据源排列 24x24 的表情图片，单击表情时触发 FaceClick
    /// </summary>
    public class FaceDll : UserControl
    {
        private readonly FlowLayoutPanel _pnlFaces = new FlowLayoutPanel();
        private readonly ToolTip _ttFace = new ToolTip();
        private DataSet _dataSource;
        private string _facePath = "";
        private string _pictureInfo = "";

        /// <summary>
        /// 单击表情时触发，sender 为该表情的 PictureBox，其 Tag 为表情图片地址
        /// </summary>
        public event EventHandler FaceClick;

        public FaceDll()
        {
            _pnlFaces.Dock = DockStyle.Fill;
            _pnlFaces.AutoScroll = true;
            _pnlFaces.BackColor = Color.White;
            Controls.Add(_pnlFaces);
        }

        /// <summary>
        /// 表情数据(第一个表的每行一个表情：FacePath 图片地址，FaceName 名称)
        /// </summary>
        public DataSet DataSource
        {
            get { return _dataSource; }
            // Until the handle exists these setters only store the value, and OnLoad does the
            // first fill. After that, changing any of the three properties rebuilds every picture.
            set { _dataSource = value; if (IsHandleCreated) FillFaces(); }
        }

        /// <summary>
        /// 加在每个表情地址前的路径(文件夹或网址)，空为不加
        /// </summary>
        public string FacePath
        {
            get { return _facePath; }
            set { _facePath = value ?? ""; if (IsHandleCreated) FillFaces(); }
        }

        /// <summary>
        /// 表情提示文字的前缀
        /// </summary>
        public string PictureInfo
        {
            get { return _pictureInfo; }
            set { _pictureInfo = value ?? ""; if (IsHandleCreated) FillFaces(); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FillFaces();
        }

        /// <summary>
        /// 按数据源生成表情图片
        /// </summary>
        private void FillFaces()
        {
            _pnlFaces.SuspendLayout();
            // Disposing a control also removes it from the panel, so index 0 moves to the next
            // picture each pass. The image is disposed too, including one that LoadAsync filled.
            while (_pnlFaces.Controls.Count > 0)
            {
                Image face = ((PictureBox)_pnlFaces.Controls[0]).Image;
                _pnlFaces.Controls[0].Dispose();
                face?.Dispose();
            }
            // With no table or no FacePath column, the panel stays empty.
            DataTable table = (_dataSource != null && _dataSource.Tables.Count > 0) ? _dataSource.Tables[0] : null;
            if (table != null && table.Columns.Contains("FacePath"))
            {
                foreach (DataRow row in table.Rows)
                {
                    // The prefix is joined as it is, with no separator added: "faces/" + "1.gif"
                    // gives "faces/1.gif".
                    string address = _facePath + row["FacePath"];
                    PictureBox pbFace = new PictureBox { Size = new Size(24, 24), Margin = new Padding(1), SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand, Tag = address };
                    if (address.Contains("://"))//网址：异步读取，失败时留空
                    {
                        // Clearing both images means nothing is shown while loading or after a
                        // failed download.
                        pbFace.ErrorImage = pbFace.InitialImage = null;
                        pbFace.LoadAsync(address);
                    }
                    else
                        pbFace.Image = LoadFace(address);
                    pbFace.Click += (sender, e) => FaceClick?.Invoke(sender, e);
                    pbFace.MouseEnter += (sender, e) => pbFace.BackColor = Color.LightSteelBlue;
                    pbFace.MouseLeave += (sender, e) => pbFace.BackColor = Color.Transparent;
                    // FaceName is optional. Without it the tooltip is just the prefix.
                    string name = table.Columns.Contains("FaceName") ? row["FaceName"].ToString() : "";
                    // A tooltip is set only when the prefix and name together are not empty.
                    if (_pictureInfo + name != "")
                        _ttFace.SetToolTip(pbFace, _pictureInfo + name);
                    _pnlFaces.Controls.Add(pbFace);
                }
            }
            _pnlFaces.ResumeLayout();
        }

        /// <summary>
        /// 读取表情图片文件(相对路径按程序目录)，读取失败返回 null
        /// </summary>
        private static Image LoadFace(string address)
        {
            try
            {
                // Backslashes are converted, and relative paths are resolved against the program
                // directory rather than the current directory.
                string file = address.Replace('\\', Path.DirectorySeparatorChar);
                if (!Path.IsPathRooted(file))
                    file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                // Reading the bytes into memory first means the image file is not kept open by the
                // Image.
                return Image.FromStream(new MemoryStream(File.ReadAllBytes(file)));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
