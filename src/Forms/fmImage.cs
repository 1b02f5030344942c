/*
 * Shows one image from the caller's set at a larger size, working directly on the caller's
 * PictureBox and ComboBox controls rather than on copies. A slot holds an image only when its
 * PictureBox has a non-empty Tag. HasImage is the single test for this, FindImage walks from the
 * current slot in either direction, and ShowImage redraws the whole form from currIndex. Title
 * edits and deletions are written back into the caller's controls and recorded in ImageChange,
 * DataIsChange and NewIMG, which the caller reads after closing. The caller must set currIndex and
 * fill the arrays before showing the form, all indexed alike.
 */
using System;
using System.IO;
using System.Windows.Forms;
using BrivaTor.Properties;

namespace BrivaTor.Forms
{
    /// <summary>
    /// 图片浏览：放大显示一组图片中的一张，可翻看、改标题、删除
    /// 调用方传入自己的图片数组（6 或 12 张），关闭后读回；保存由调用方完成
    /// </summary>
    public partial class fmImage : fmBaseForm
    {
        /// <summary>
        /// Must be a valid index into PictureBoxs and ComboBoxs before Load runs; it may point at
        /// an empty slot, which then shows the placeholder image.
        /// </summary>
        public int currIndex;                                                            //当前图片序号
        public String[] OldIMG;                                                          //原始图库路径
        public String[] NewIMG;                                                          //新图库路径
        public PictureBox[] PictureBoxs;                                                 //调用方的图片控件
        public ComboBox[] ComboBoxs;                                                     //调用方的标题控件
        public Boolean[] ImageChange;                                                    //记录图片是否改变
        public bool DataIsChange;                                                        //数据是否改变
        public String EstateName = string.Empty;                                         //小区名称
        /// <summary>
        /// Raised while ShowImage fills cmbTitle, so that cmbTitle_TextChanged does not treat that
        /// refill as a user edit.
        /// </summary>
        private bool IsShowing;                                                          //正在显示图片，标题改变不记录

        public fmImage()
        {
            InitializeComponent();
        }

        private void fmImage_Load(object sender, EventArgs e)
        {
            try
            {
                // The window title gets a prefix only when a name was supplied.
                if (this.EstateName != string.Empty)
                {
                    this.Text = this.EstateName + " - " + this.Text;
                }
                ShowImage();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        /// <summary>
        /// 该位置是否有图片
        /// </summary>
        private bool HasImage(int i)
        {
            // The Tag, not the Image, marks a slot as filled, because a deleted slot keeps the
            // placeholder as its Image.
            return PictureBoxs[i] != null && PictureBoxs[i].Tag != null && PictureBoxs[i].Tag.ToString() != string.Empty;
        }

        /// <summary>
        /// 从 from 起按 step 方向找下一张有图片的位置，没有则返回 -1
        /// </summary>
        private int FindImage(int from, int step)
        {
            // Starts one step past from and stops at either end of the array. For example, from=2
            // with step=-1 checks slot 1 and then slot 0, and returns -1 if neither is filled.
            for (int i = from + step; i >= 0 && i < PictureBoxs.Length; i += step)
            {
                if (HasImage(i)) return i;
            }
            return -1;
        }

        /// <summary>
        /// 显示当前序号的图片和标题
        /// </summary>
        private void ShowImage()
        {
            IsShowing = true;
            // count is the number of filled slots, and no is the 1-based position of currIndex
            // among them. With images at 0, 2 and 5 and currIndex=2, count=3 and no=2.
            int count = 0;
            int no = 0;
            for (int i = 0; i < PictureBoxs.Length; i++)
            {
                if (HasImage(i))
                {
                    count++;
                    if (i <= currIndex) no = count;
                }
            }
            bool has = HasImage(currIndex);
            // The file path is used when the file exists. Otherwise the caller's in-memory Image
            // is shown, or the NoImage1 placeholder for an empty slot.
            if (has && PictureBoxs[currIndex].ImageLocation != null && File.Exists(PictureBoxs[currIndex].ImageLocation))
            {
                this.picImage.ImageLocation = PictureBoxs[currIndex].ImageLocation;
            }
            else
            {
                // Any path left from the previous image is cleared before Image is assigned
                // directly.
                this.picImage.ImageLocation = string.Empty;
                this.picImage.Image = has ? PictureBoxs[currIndex].Image : Resources.NoImage1;
            }
            // Each slot has its own title list, so the choices are copied again on every redraw.
            this.cmbTitle.Items.Clear();
            foreach (object item in ComboBoxs[currIndex].Items)
            {
                this.cmbTitle.Items.Add(item);
            }
            this.cmbTitle.Text = has ? ComboBoxs[currIndex].Text : string.Empty;
            this.cmbTitle.Enabled = has;
            this.btnDelete.Enabled = has;
            // Prev and Next are enabled only when a filled slot exists in that direction, so empty
            // slots are skipped.
            this.btnPrev.Enabled = FindImage(currIndex, -1) != -1;
            this.btnNext.Enabled = FindImage(currIndex, 1) != -1;
            this.lblIndex.Text = has ? "第 " + no.ToString() + " 张，共 " + count.ToString() + " 张" : "无图片，共 " + count.ToString() + " 张";
            IsShowing = false;
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            int i = FindImage(currIndex, -1);
            if (i == -1) return;
            currIndex = i;
            ShowImage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            int i = FindImage(currIndex, 1);
            if (i == -1) return;
            currIndex = i;
            ShowImage();
        }

        /// <summary>
        /// 改标题：写回调用方的标题控件并记录改变
        /// </summary>
        private void cmbTitle_TextChanged(object sender, EventArgs e)
        {
            // Changes raised by ShowImage and edits on empty slots are ignored, and only a real
            // difference marks the slot as changed.
            if (IsShowing || !HasImage(currIndex)) return;
            if (ComboBoxs[currIndex].Text != this.cmbTitle.Text)
            {
                ComboBoxs[currIndex].Text = this.cmbTitle.Text;
                ImageChange[currIndex] = true;
                DataIsChange = true;
            }
        }

        /// <summary>
        /// 删除当前图片：清空调用方的图片与标题，NewIMG 置空，由调用方保存时删除
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (!HasImage(currIndex)) return;
                // Emptying the Tag makes HasImage false for this slot from now on.
                PictureBoxs[currIndex].Image = Resources.NoImage1;
                PictureBoxs[currIndex].ImageLocation = string.Empty;
                PictureBoxs[currIndex].Tag = "";
                if (ComboBoxs[currIndex].Items.Count > 0)
                {
                    ComboBoxs[currIndex].SelectedIndex = 0;
                }
                ComboBoxs[currIndex].Text = string.Empty;
                ComboBoxs[currIndex].Enabled = false;
                NewIMG[currIndex] = string.Empty;
                ImageChange[currIndex] = true;
                DataIsChange = true;
                //显示下一张，没有则显示上一张
                int i = FindImage(currIndex, 1);
                if (i == -1) i = FindImage(currIndex, -1);
                // If no filled slot remains, currIndex stays on the emptied slot, and ShowImage
                // shows the placeholder with the title and Delete disabled.
                if (i != -1) currIndex = i;
                ShowImage();
            }
            catch (Exception ex)
            {
                ShowErrorMsg(ex);
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
