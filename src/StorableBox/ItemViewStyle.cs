namespace System.Windows.Forms
{
    /// <summary>
    /// 项的显示方式
    /// </summary>
    public enum ItemViewStyle
    {
        /// <summary>
        /// The only style, and the default value of StorableBox.ItemView.
        /// </summary>
        LargeIcon
    }
}
