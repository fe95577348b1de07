/*
 * Data for one group: a header image and text, a collapsed flag that hides its items in
 * StorableBox, and the list of items.
 */
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 可存储项的分组
    /// </summary>
    public class StorableGroup
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isCollapse">是否折叠（折叠时隐藏其中的项）</param>
        public StorableGroup(Image image, string text, bool isCollapse, StorableItem[] items)
        {
            Image = image;
            Text = text;
            IsCollapse = isCollapse;
            // Copies the array into a new list, so later changes to the array do not reach the
            // group.
            Items = new List<StorableItem>(items);
        }

        public Image Image { get; set; }

        public string Text { get; set; }

        public bool IsCollapse { get; set; }

        public List<StorableItem> Items { get; }
    }
}
