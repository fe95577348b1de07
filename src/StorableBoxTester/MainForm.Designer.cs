namespace StorableBox_Test
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.imageListLarge = new System.Windows.Forms.ImageList(this.components);
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.storableBox1 = new System.Windows.Forms.StorableBox();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // imageListLarge
            // 
            this.imageListLarge.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageListLarge.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListLarge.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 0;
            this.toolTip.UseAnimation = false;
            this.toolTip.UseFading = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(146, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(421, 419);
            this.panel1.TabIndex = 1;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(143, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 419);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // storableBox1
            // 
            this.storableBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.storableBox1.ItemImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.storableBox1.ItemImageSize = new System.Drawing.Size(32, 32);
            this.storableBox1.Items.Add(new System.Windows.Forms.StorableGroup(((System.Drawing.Image)(null)), "StorableGroup1", false, new System.Windows.Forms.StorableItem[] {
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items"))), "StorableItem1", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items1"))), "StorableItem2", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items2"))), "StorableItem3", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items3"))), "StorableItem4", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items4"))), "StorableItem5", "")}));
            this.storableBox1.Items.Add(new System.Windows.Forms.StorableGroup(((System.Drawing.Image)(null)), "StorableGroup2", true, new System.Windows.Forms.StorableItem[] {
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items5"))), "StorableItem1", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items6"))), "StorableItem2", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items7"))), "StorableItem3", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items8"))), "StorableItem4", ""),
                new System.Windows.Forms.StorableItem(((System.Drawing.Image)(resources.GetObject("storableBox1.Items9"))), "StorableItem5", "")}));
            this.storableBox1.ItemSize = new System.Drawing.Size(64, 64);
            this.storableBox1.ItemView = System.Windows.Forms.ItemViewStyle.LargeIcon;
            this.storableBox1.Location = new System.Drawing.Point(0, 0);
            this.storableBox1.Name = "storableBox1";
            this.storableBox1.Size = new System.Drawing.Size(143, 419);
            this.storableBox1.TabIndex = 4;
            this.storableBox1.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.storableBox1.TextImageRelation = System.Windows.Forms.TextImageRelation.Overlay;
            this.storableBox1.ItemDragEnd += new System.Windows.Forms.StorableBox.ItemEventHandler(this.storableBox1_ItemDragEnd);
            this.storableBox1.ItemDragBegin += new System.Windows.Forms.StorableBox.ItemEventHandler(this.storableBox1_ItemDragBegin);
            this.storableBox1.ItemDragging += new System.Windows.Forms.StorableBox.ItemEventHandler(this.storableBox1_ItemDragging);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(567, 419);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.storableBox1);
            this.Name = "MainForm";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.ImageList imageListLarge;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.StorableBox storableBox1;
    }
}
