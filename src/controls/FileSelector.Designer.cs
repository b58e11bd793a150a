namespace BidFileMaker.controls
{
    partial class FileSelector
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
            this.button1 = new AntdUI.Button();
            this.input1 = new AntdUI.Input();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button1.Location = new System.Drawing.Point(3, 4);
            this.button1.Name = "button1";
            this.button1.Radius = 0;
            this.button1.Size = new System.Drawing.Size(128, 58);
            this.button1.TabIndex = 0;
            this.button1.Text = "浏览文件…";
            this.button1.Type = AntdUI.TTypeMini.Success;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // input1
            // 
            this.input1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.input1.Location = new System.Drawing.Point(137, 3);
            this.input1.Name = "input1";
            this.input1.PlaceholderText = "请选择本地文件，支持格式PDF";
            this.input1.ReadOnly = true;
            this.input1.Size = new System.Drawing.Size(361, 58);
            this.input1.TabIndex = 1;
            // 
            // FileSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.input1);
            this.Controls.Add(this.button1);
            this.Name = "FileSelector";
            this.Size = new System.Drawing.Size(519, 65);
            this.ResumeLayout(false);
        }

        private AntdUI.Button button1;
        private AntdUI.Input input1;
    }
}
