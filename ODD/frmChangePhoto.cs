/*
 * Lets the user choose an avatar from the list that ODDServices.PhotoGet returns, delete their own
 * avatars, and save the choice. Loading, deleting and saving each run on a background thread, and
 * their results come back to the UI thread through BeginInvoke. Each grid row carries its
 * PhotoInfo in Tag, and PhotoSelected reads it back for the delete and save actions. A delete
 * refetches the list on the same thread. A successful save stores the new path in ConfigInfo and
 * closes the form.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using DalnoVo.Utils;
using ODD.ODDWinService;

namespace ODD
{
    public partial class frmChangePhoto : Form
    {
        /// <summary>
        /// Carries one object result from a worker thread into PhotoInit or PhotoSaveEnd on the UI
        /// thread.
        /// </summary>
        private delegate void myDelegate(object obj);

        public frmChangePhoto()
        {
            InitializeComponent();
            StyleSet();
        }

        /// <summary>
        /// 样式设置
        /// </summary>
        private void StyleSet()
        {
            StyleControls.StyleForm(this);
            StyleControls.StyleButton(btnDelete, btnSave, btnCancel);
        }

        private void frmChangePhoto_Load(object sender, EventArgs e)
        {
            Thread thread = new Thread(PhotoGetThreadMethod);
            thread.IsBackground = true;
            thread.Start();
        }

        /// <summary>
        /// 获取头像线程
        /// </summary>
        private void PhotoGetThreadMethod()
        {
            try
            {
                // PhotoGet runs on the calling thread as the argument is evaluated, and only the
                // rendering is queued to the UI thread; on any exception the grid is left
                // unchanged.
                BeginInvoke(new myDelegate(PhotoInit), ODDServices.PhotoGet());
            }
            catch
            {
            }
        }

        /// <summary>
        /// 显示系统头像和自己的头像，选中正在使用的头像
        /// </summary>
        private void PhotoInit(object obj)
        {
            // Clearing first keeps a refetch after a delete from adding duplicate rows.
            dgvPhotos.Rows.Clear();
            foreach (PhotoInfo photoInfo in (IList<PhotoInfo>)obj)
            {
                // Cloning RowTemplate keeps the row height set in the designer.
                DataGridViewRow row = (DataGridViewRow)dgvPhotos.RowTemplate.Clone();
                // CreateCells fills the cells in column order, so the first value goes to the
                // image column and the name goes to the text column.
                row.CreateCells(dgvPhotos, Globals.GetImagePath(photoInfo.PhotoPath), photoInfo.PhotoName);
                row.Tag = photoInfo;
                dgvPhotos.Rows.Add(row);
                // IsUsing is a string flag; the row marked "1" becomes the current row, and if
                // several are marked, the last one wins.
                if (photoInfo.IsUsing == "1")
                {
                    dgvPhotos.CurrentCell = row.Cells[0];
                }
            }
        }

        /// <summary>
        /// 当前选中的头像
        /// </summary>
        private PhotoInfo PhotoSelected()
        {
            // Returns null when the grid has no current row, for example when the list is empty.
            return dgvPhotos.CurrentRow == null ? null : dgvPhotos.CurrentRow.Tag as PhotoInfo;
        }

        /// <summary>
        /// 只有自己的头像可以删除，系统头像不可删除
        /// </summary>
        private void dgvPhotos_SelectionChanged(object sender, EventArgs e)
        {
            PhotoInfo photoInfo = PhotoSelected();
            // IsSystem "0" marks the user's own avatar; system avatars and an empty selection
            // leave Delete disabled.
            btnDelete.Enabled = photoInfo != null && photoInfo.IsSystem == "0";
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            Thread thread = new Thread(PhotoDeleteThreadMethod);
            thread.IsBackground = true;
            // The id is read on the UI thread and handed to the thread as its start argument,
            // which PhotoDeleteThreadMethod unboxes to int.
            thread.Start(PhotoSelected().PhotoId);
        }

        /// <summary>
        /// 删除头像线程
        /// </summary>
        private void PhotoDeleteThreadMethod(object photoId)
        {
            try
            {
                ODDServices.PhotoDelete((int)photoId);
                // Reloads the list on this same worker thread, and PhotoGetThreadMethod then posts
                // the redraw to the UI thread.
                PhotoGetThreadMethod();
            }
            catch
            {
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            PhotoInfo photoInfo = PhotoSelected();
            if (photoInfo == null)
            {
                return;
            }
            Thread thread = new Thread(PhotoSaveThreadMethod);
            thread.IsBackground = true;
            thread.Start(photoInfo.PhotoPath);
        }

        /// <summary>
        /// 保存头像线程
        /// </summary>
        private void PhotoSaveThreadMethod(object photoPath)
        {
            try
            {
                Users.UserUpdateOther((string)photoPath, 3);
                // PhotoSaveEnd is queued only if the update call returned without an exception, so
                // on failure the stored path and the form stay as they were.
                BeginInvoke(new myDelegate(PhotoSaveEnd), photoPath);
            }
            catch
            {
                if (IsHandleCreated)
                {
                    BeginInvoke(new MethodInvoker(delegate { MessageShow.ShowMessage("头像保存失败，请重试！"); }));
                }
            }
        }

        /// <summary>
        /// 主窗体显示新头像
        /// </summary>
        private void PhotoSaveEnd(object photoPath)
        {
            ConfigInfo.PhotoPath = (string)photoPath;
            MessageShow.Dispose(this);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without saving; the designer also sets this button as CancelButton, so Esc
            // takes the same path.
            MessageShow.Dispose(this);
        }
    }
}
