/*
 * The form hosts a StorableBox docked on the left beside a panel, and its drag events turn a
 * dragged item into a visual copy. ItemDragBegin swaps the form's cursor for one built from the
 * item's image, ItemDragging keeps a tooltip with the item's text beside the pointer, and
 * ItemDragEnd restores the cursor, hides the tooltip and drops a Label copy of the item onto the
 * child control under the pointer. The cursor stays changed until ItemDragEnd runs. Each handler
 * looks the item up by group and item index and swallows any exception.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StorableBox_Test
{
    /// <summary>
    /// 主窗体
    /// </summary>
    public partial class MainForm : Form
    {
        private int heightStamp;

        /// <summary>
        /// 构造函数
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
        }


        private void picIcon_MouseDown(object sender, MouseEventArgs e)
        {
            panelCaption_MouseDown(sender, e);
        }

        private void labCaption_MouseDown(object sender, MouseEventArgs e)
        {
            panelCaption_MouseDown(sender, e);
        }

        private void panelCaption_MouseDown(object sender, MouseEventArgs e)
        {
        }

        private bool isCollapse;

        private void comAdd_Click(object sender, EventArgs e)
        {
        }

        private void comRemove_Click(object sender, EventArgs e)
        {
        }

        private void comCollapse_Click(object sender, EventArgs e)
        {
        }

        private void comExpand_Click(object sender, EventArgs e)
        {
        }


        private void storableBox1_ItemDragBegin(object sender, StorableBox.ItemEventArgs e)
        {
            // When the sender is not a StorableBox, the handler returns and the cursor stays as it
            // was.
            StorableBox storableBox = sender as StorableBox;
            if (storableBox == null)
            {
                return;
            }
            try
            {
                // An out-of-range group or item index throws here and is caught below, so the
                // default cursor is kept.
                StorableItem item = storableBox.Items[e.GroupIndex].Items[e.ItemIndex];
                Image image = item.Image;
                if (image != null)
                {
                    Size imageSize = storableBox.ItemImageSize;
                    // The hotspot is half the image size, so with the 32x32 ItemImageSize it is
                    // (16,16) and the image is centred on the pointer.
                    this.Cursor = CursorFactory.CreateCursor(image, imageSize, imageSize.Width / 2, imageSize.Height / 2);
                }
            }
            catch (Exception)
            {
            }
        }


        private void storableBox1_ItemDragging(object sender, StorableBox.ItemEventArgs e)
        {
            StorableBox storableBox = sender as StorableBox;
            if (storableBox == null)
            {
                return;
            }
            try
            {
                StorableItem item = storableBox.Items[e.GroupIndex].Items[e.ItemIndex];
                Size imageSize = storableBox.ItemImageSize;
                // MousePosition is in screen coordinates and is converted because the tooltip is
                // shown relative to this form. With 32x32 images the text appears 21 pixels right
                // of and 13 pixels below the pointer, just past the cursor image.
                Point mousePos = PointToClient(Control.MousePosition);
                toolTip.Show(item.Text, this, mousePos.X + imageSize.Width / 2 + 5, mousePos.Y + imageSize.Height / 2 - 3);
            }
            catch (Exception)
            {
            }
        }

        private void storableBox1_ItemDragEnd(object sender, StorableBox.ItemEventArgs e)
        {
            // The cursor and tooltip are reset before the hit test, so they are also cleared when
            // the early returns below are taken.
            this.Cursor = Cursors.Default;
            toolTip.Hide(this);

            Point point = Control.MousePosition;
            Point clientPoint = this.PointToClient(point);
            // GetChildAtPoint only checks direct children of the form, so a drop back onto
            // storableBox1 adds the label to the box itself.
            Control c = this.GetChildAtPoint(clientPoint);
            if (c == null)
            {
                return;
            }

            StorableBox storableBox = sender as StorableBox;
            if (storableBox == null)
            {
                return;
            }
            try
            {
                StorableItem item = storableBox.Items[e.GroupIndex].Items[e.ItemIndex];
                Label label = new Label();
                label.AutoSize = false;
                label.Size = storableBox.ItemSize;
                label.Text = item.Text;
                label.TextAlign = storableBox.TextAlign;
                label.Image = item.Image;
                label.ImageAlign = storableBox.ItemImageAlign;
                // The same screen point is converted into the target's coordinates, so the label's
                // top-left corner sits at the drop point.
                label.Location = c.PointToClient(point);
                c.Controls.Add(label);
            }
            catch (Exception)
            {
            }
        }
        private void MainForm_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < 10; i++)
            {
                Button button = new Button();
                button.Text = i.ToString();
                button.Size = new Size(100, 100);
                button.Margin = new Padding(0);
            }
        }
    }
}
