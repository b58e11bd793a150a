namespace BidFileMaker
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            btnDo = new AntdUI.Button();
            panel1 = new AntdUI.Panel();
            txtPrice = new AntdUI.Input();
            label5 = new AntdUI.Label();
            labelRMB = new AntdUI.Label();
            label4 = new AntdUI.Label();
            fileSelectorPrice = new controls.FileSelector();
            label3 = new AntdUI.Label();
            fileSelectorTechnical = new controls.FileSelector();
            label2 = new AntdUI.Label();
            fileSelectorCommercial = new controls.FileSelector();
            label6 = new AntdUI.Label();
            label1 = new AntdUI.Label();
            txtPassword = new AntdUI.Input();
            label7 = new AntdUI.Label();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // btnDo
            // 
            btnDo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDo.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnDo.Location = new Point(567, 651);
            btnDo.Name = "btnDo";
            btnDo.Size = new Size(225, 55);
            btnDo.TabIndex = 0;
            btnDo.Text = "保存加密投标文件";
            btnDo.Type = AntdUI.TTypeMini.Primary;
            btnDo.Click += btnDo_Click;
            // 
            // panel1
            // 
            panel1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            panel1.Controls.Add(txtPrice);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(labelRMB);
            panel1.Controls.Add(label4);
            panel1.Controls.Add(fileSelectorPrice);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(fileSelectorTechnical);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(fileSelectorCommercial);
            panel1.Controls.Add(label6);
            panel1.Controls.Add(label1);
            panel1.Location = new Point(3, 2);
            panel1.Name = "panel1";
            panel1.Shadow = 5;
            panel1.Size = new Size(792, 643);
            panel1.TabIndex = 1;
            panel1.Text = "panel1";
            // 
            // txtPrice
            // 
            txtPrice.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            txtPrice.Location = new Point(188, 406);
            txtPrice.Name = "txtPrice";
            txtPrice.Size = new Size(287, 53);
            txtPrice.TabIndex = 9;
            txtPrice.KeyPress += txtPrice_KeyPress;
            txtPrice.KeyUp += txtPrice_KeyUp;
            // 
            // label5
            // 
            label5.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label5.ForeColor = Color.Red;
            label5.Location = new Point(481, 418);
            label5.Name = "label5";
            label5.Size = new Size(264, 29);
            label5.TabIndex = 8;
            label5.Text = "元（公开招标项目必填）";
            // 
            // labelRMB
            // 
            labelRMB.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            labelRMB.Location = new Point(198, 465);
            labelRMB.Name = "labelRMB";
            labelRMB.Size = new Size(455, 47);
            labelRMB.TabIndex = 6;
            labelRMB.Text = "";
            // 
            // label4
            // 
            label4.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label4.Location = new Point(18, 406);
            label4.Name = "label4";
            label4.Size = new Size(156, 67);
            label4.TabIndex = 6;
            label4.Text = "报价金额（报价用于唱标的填写）:";
            // 
            // fileSelectorPrice
            // 
            fileSelectorPrice.AutoSize = true;
            fileSelectorPrice.Location = new Point(188, 313);
            fileSelectorPrice.Name = "fileSelectorPrice";
            fileSelectorPrice.Size = new Size(518, 65);
            fileSelectorPrice.TabIndex = 5;
            // 
            // label3
            // 
            label3.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label3.Location = new Point(18, 335);
            label3.Name = "label3";
            label3.Size = new Size(139, 29);
            label3.TabIndex = 4;
            label3.Text = "其它文件:";
            // 
            // fileSelectorTechnical
            // 
            fileSelectorTechnical.AutoSize = true;
            fileSelectorTechnical.Location = new Point(188, 219);
            fileSelectorTechnical.Name = "fileSelectorTechnical";
            fileSelectorTechnical.Size = new Size(518, 65);
            fileSelectorTechnical.TabIndex = 3;
            // 
            // label2
            // 
            label2.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label2.Location = new Point(18, 239);
            label2.Name = "label2";
            label2.Size = new Size(164, 29);
            label2.TabIndex = 2;
            label2.Text = "投标文件:";
            // 
            // fileSelectorCommercial
            // 
            fileSelectorCommercial.AutoSize = true;
            fileSelectorCommercial.Location = new Point(188, 130);
            fileSelectorCommercial.Name = "fileSelectorCommercial";
            fileSelectorCommercial.Size = new Size(518, 65);
            fileSelectorCommercial.TabIndex = 1;
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            label6.BackColor = SystemColors.GradientActiveCaption;
            label6.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label6.Location = new Point(26, 21);
            label6.Name = "label6";
            label6.Padding = new Padding(10);
            label6.Size = new Size(743, 66);
            label6.TabIndex = 0;
            label6.Text = "欢迎使用标书加密软件，在线投标必须进行加密投递，请选择本地制作好的投标书文件(pdf格式)，进行加密后，再在系统进行投标上传。";
            // 
            // label1
            // 
            label1.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label1.Location = new Point(18, 150);
            label1.Name = "label1";
            label1.Size = new Size(164, 29);
            label1.TabIndex = 0;
            label1.Text = "资格性文件:";
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            txtPassword.Location = new Point(116, 651);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.PlaceholderText = "在线开标将凭借此密码进行标书解密";
            txtPassword.Size = new Size(445, 55);
            txtPassword.TabIndex = 2;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Regular, GraphicsUnit.Point);
            label7.ForeColor = Color.Red;
            label7.Location = new Point(13, 668);
            label7.Name = "label7";
            label7.Size = new Size(110, 29);
            label7.TabIndex = 6;
            label7.Text = "* 加密密码:";
            // 
            // MainForm
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ButtonHighlight;
            ClientSize = new Size(807, 718);
            Controls.Add(txtPassword);
            Controls.Add(btnDo);
            Controls.Add(panel1);
            Controls.Add(label7);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            Name = "MainForm";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "标书文件加密工具 V1.5.1";
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
        }

        private AntdUI.Button btnDo;
        private AntdUI.Panel panel1;
        private controls.FileSelector fileSelectorCommercial;
        private controls.FileSelector fileSelectorTechnical;
        private controls.FileSelector fileSelectorPrice;
        private AntdUI.Label label4;
        private AntdUI.Label label3;
        private AntdUI.Label label2;
        private AntdUI.Label label1;
        private AntdUI.Label label5;
        private AntdUI.Label labelRMB;
        private AntdUI.Label label6;
        private AntdUI.Input txtPassword;
        private AntdUI.Label label7;
        private AntdUI.Input txtPrice;
    }
}
