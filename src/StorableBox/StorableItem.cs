/*
 * Data for one tile: StorableBox draws Image, scaled to ItemImageSize, and Text; a null Image
 * leaves only the text.
 */
using System.Drawing;

namespace System.Windows.Forms
{
    /// <summary>
    /// 可存储项
    /// </summary>
    public class StorableItem
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public StorableItem(Image image, string text, string description)
        {
            Image = image;
            Text = text;
            Description = description;
        }

        public Image Image { get; set; }

        public string Text { get; set; }

        /// <summary>
        /// 描述，控件只保存它
        /// </summary>
        public string Description { get; set; }
    }
}
