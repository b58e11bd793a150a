namespace BidFileMaker
{
    partial class FormPasswordConfirm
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
            txtPassword = new AntdUI.Input();
            btnDo = new AntdUI.Button();
            label7 = new AntdUI.Label();
            SuspendLayout();
            // 
            // txtPassword
            // 
            txtPassword.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtPassword.Font = new Font("Microsoft YaHei UI", 10F, FontStyle.Bold, GraphicsUnit.Point);
            txtPassword.Location = new Point(98, 121);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.PlaceholderText = "";
            txtPassword.Size = new Size(330, 68);
            txtPassword.TabIndex = 3;
            // 
            // btnDo
            // 
            btnDo.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDo.Font = new Font("Microsoft YaHei UI", 12F, FontStyle.Bold, GraphicsUnit.Point);
            btnDo.Location = new Point(144, 227);
            btnDo.Name = "btnDo";
            btnDo.Size = new Size(236, 75);
            btnDo.TabIndex = 4;
            btnDo.Text = "确认并保存文件";
            btnDo.Type = AntdUI.TTypeMini.Primary;
            btnDo.Click += btnDo_Click;
            // 
            // label7
            // 
            label7.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            label7.Font = new Font("Microsoft YaHei UI", 13.8F, FontStyle.Regular, GraphicsUnit.Point);
            label7.Location = new Point(162, 57);
            label7.Name = "label7";
            label7.Size = new Size(181, 29);
            label7.TabIndex = 7;
            label7.Text = "请再次确认加密密码";
            // 
            // FormPasswordConfirm
            // 
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(550, 343);
            Controls.Add(label7);
            Controls.Add(btnDo);
            Controls.Add(txtPassword);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormPasswordConfirm";
            Text = "确认加密密码";
            ResumeLayout(false);
        }

        private AntdUI.Input txtPassword;
        private AntdUI.Button btnDo;
        private AntdUI.Label label7;
    }
}
