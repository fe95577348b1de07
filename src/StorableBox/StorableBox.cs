/*
 * A scrolling control that shows groups as full-width header bars, each followed by a grid of
 * fixed-size item tiles. Clicking a header opens or folds its group, and item drags are reported
 * through three events. Cells() computes all geometry, and OnLayout (scroll extent), OnPaint and
 * HitTest each walk it, so they agree while Items, ItemSize and the width stay unchanged. The
 * mouse handlers share pressed, pressPoint and dragging. A left press records the cell, moves
 * become a drag once they leave the system drag rectangle, and the release either ends the drag or
 * counts as a header click, then clears the press.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms
{
    /// <summary>
    /// 可折叠分组、可拖出项的容器控件
    /// </summary>
    public class StorableBox : ScrollableControl
    {
        private const int HeaderHeight = 24;

        /// <summary>
        /// (-1, -1) means no press, or a press on empty space. Item -1 with a group index means a
        /// header was pressed.
        /// </summary>
        private (int Group, int Item) pressed = (-1, -1);
        private Point pressPoint;
        private bool dragging;

        public delegate void ItemEventHandler(object sender, ItemEventArgs e);

        public class ItemEventArgs : EventArgs
        {
            public ItemEventArgs(int groupIndex, int itemIndex)
            {
                GroupIndex = groupIndex;
                ItemIndex = itemIndex;
            }

            public int GroupIndex { get; }

            public int ItemIndex { get; }
        }

        /// <summary>
        /// Raised once, on the first move that leaves the drag rectangle while an item is pressed;
        /// that same move then also raises ItemDragging.
        /// </summary>
        public event ItemEventHandler ItemDragBegin;

        public event ItemEventHandler ItemDragging;

        public event ItemEventHandler ItemDragEnd;

        public StorableBox()
        {
            DoubleBuffered = true;
        }

        public List<StorableGroup> Items { get; } = new List<StorableGroup>();

        /// <summary>
        /// Width must be positive, since Cells divides the client width by it to get the column
        /// count.
        /// </summary>
        public Size ItemSize { get; set; } = new Size(64, 64);

        public Size ItemImageSize { get; set; } = new Size(32, 32);

        public ContentAlignment ItemImageAlign { get; set; } = ContentAlignment.MiddleCenter;

        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleCenter;

        public TextImageRelation TextImageRelation { get; set; }

        public ItemViewStyle ItemView { get; set; }

        /// <summary>
        /// 按当前宽度和滚动位置排出的标题栏（Item 为 -1）和项
        /// </summary>
        private IEnumerable<(int Group, int Item, Rectangle Bounds)> Cells()
        {
            int columns = Math.Max(1, ClientSize.Width / ItemSize.Width);
            // AutoScrollPosition.Y is zero or negative, so the bounds come out in client
            // coordinates with scrolling already applied.
            int y = AutoScrollPosition.Y;
            for (int g = 0; g < Items.Count; g++)
            {
                yield return (g, -1, new Rectangle(0, y, ClientSize.Width, HeaderHeight));
                y += HeaderHeight;
                if (Items[g].IsCollapse)
                {
                    continue;
                }
                int count = Items[g].Items.Count;
                for (int i = 0; i < count; i++)
                {
                    yield return (g, i, new Rectangle(i % columns * ItemSize.Width, y + i / columns * ItemSize.Height, ItemSize.Width, ItemSize.Height));
                }
                // Rounds rows up: 5 items in 2 columns take 3 rows, which is 192 pixels. An empty
                // group adds nothing below its header.
                y += (count + columns - 1) / columns * ItemSize.Height;
            }
        }

        /// <summary>
        /// Headers and tiles never overlap, so at most one cell matches. Space to the right of the
        /// last column in an item row gives (-1, -1).
        /// </summary>
        private (int Group, int Item) HitTest(Point point)
        {
            foreach (var cell in Cells())
            {
                if (cell.Bounds.Contains(point))
                {
                    return (cell.Group, cell.Item);
                }
            }
            return (-1, -1);
        }

        /// <summary>
        /// 对齐方式在水平、垂直方向上的位置：0 靠前，1 居中，2 靠后
        /// </summary>
        private static (int X, int Y) Position(ContentAlignment align)
        {
            // ContentAlignment values are bit flags: 0x1/0x2/0x4 for the top row, 0x10/0x20/0x40
            // for the middle and 0x100/0x200/0x400 for the bottom, each Left/Center/Right. Masking
            // with 0x111 finds Left and 0x222 finds Center, and the row follows from magnitude, so
            // MiddleRight (0x40) gives (2, 1).
            int a = (int)align;
            return ((a & 0x111) != 0 ? 0 : (a & 0x222) != 0 ? 1 : 2, a < 0x10 ? 0 : a < 0x100 ? 1 : 2);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            // Subtracting the scroll offset turns the lowest bottom into the total content height;
            // with no groups, DefaultIfEmpty yields 0. A width of 0 keeps horizontal scrolling
            // off.
            AutoScrollMinSize = new Size(0, Cells().Select(c => c.Bounds.Bottom).DefaultIfEmpty(AutoScrollPosition.Y).Max() - AutoScrollPosition.Y);
            base.OnLayout(levent);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (var cell in Cells())
            {
                Rectangle b = cell.Bounds;
                StorableGroup group = Items[cell.Group];
                if (cell.Item < 0)
                {
                    e.Graphics.FillRectangle(SystemBrushes.ControlDark, b);
                    int textLeft = 4;
                    if (group.Image != null)
                    {
                        e.Graphics.DrawImage(group.Image, 4, b.Y + 4, 16, 16);
                        textLeft = 24;
                    }
                    TextRenderer.DrawText(e.Graphics, group.Text, Font, new Rectangle(textLeft, b.Y, b.Width - textLeft, b.Height), ForeColor, TextFormatFlags.VerticalCenter);
                    continue;
                }
                StorableItem item = group.Items[cell.Item];
                Size size = ItemImageSize;
                // Both areas start as the whole tile; with Overlay, the default, they stay that
                // way and the image and text share it. Rectangle is a struct, so the edits below
                // leave b untouched.
                Rectangle imageArea = b, textArea = b;
                switch (TextImageRelation)
                {
                    case TextImageRelation.ImageAboveText:
                        imageArea.Height = size.Height;
                        textArea.Y += size.Height;
                        textArea.Height -= size.Height;
                        break;
                    case TextImageRelation.TextAboveImage:
                        textArea.Height -= size.Height;
                        imageArea.Y = textArea.Bottom;
                        imageArea.Height = size.Height;
                        break;
                    case TextImageRelation.ImageBeforeText:
                        imageArea.Width = size.Width;
                        textArea.X += size.Width;
                        textArea.Width -= size.Width;
                        break;
                    case TextImageRelation.TextBeforeImage:
                        textArea.Width -= size.Width;
                        imageArea.X = textArea.Right;
                        imageArea.Width = size.Width;
                        break;
                }
                if (item.Image != null)
                {
                    var p = Position(ItemImageAlign);
                    // (area - size) * p / 2 places the image flush (0), centred (1) or at the far
                    // edge (2). For example, a 32-wide image centred in a 64-wide area starts 16
                    // pixels in.
                    e.Graphics.DrawImage(item.Image, imageArea.X + (imageArea.Width - size.Width) * p.X / 2, imageArea.Y + (imageArea.Height - size.Height) * p.Y / 2, size.Width, size.Height);
                }
                // TextFormatFlags：Left/HorizontalCenter/Right 为 0/1/2，Top/VerticalCenter/Bottom 为 0/4/8
                var t = Position(TextAlign);
                // MiddleCenter gives (1, 1), so the flags are 1 + 4, that is HorizontalCenter |
                // VerticalCenter. WordBreak wraps long text inside textArea.
                TextRenderer.DrawText(e.Graphics, item.Text, Font, textArea, ForeColor, (TextFormatFlags)(t.X + t.Y * 4) | TextFormatFlags.WordBreak);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                pressed = HitTest(e.Location);
                pressPoint = e.Location;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pressed.Item < 0)
            {
                return;
            }
            if (!dragging)
            {
                Size d = SystemInformation.DragSize;
                // A square of SystemInformation.DragSize centred on the press point; small jitter
                // inside it keeps a click from becoming a drag.
                if (new Rectangle(pressPoint.X - d.Width / 2, pressPoint.Y - d.Height / 2, d.Width, d.Height).Contains(e.Location))
                {
                    return;
                }
                dragging = true;
                Raise(ItemDragBegin);
            }
            Raise(ItemDragging);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                Raise(ItemDragEnd);
            }
            else if (pressed.Item < 0 && pressed.Group >= 0 && HitTest(e.Location) == pressed)
            {
                Items[pressed.Group].IsCollapse = !Items[pressed.Group].IsCollapse;
                PerformLayout();
            }
            pressed = (-1, -1);
        }

        private void Raise(ItemEventHandler handler)
        {
            // Indexes come from the press, so every event of one drag reports the same item
            // wherever the pointer is.
            handler?.Invoke(this, new ItemEventArgs(pressed.Group, pressed.Item));
        }
    }
}
