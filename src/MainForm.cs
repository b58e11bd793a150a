/*
 * Main window that collects up to three bid file paths, an optional quoted price and a password,
 * then writes an encrypted .bfl package. The save button validates the form, builds a BidInfo, and
 * asks for the password again in FormPasswordConfirm. Only after a matching entry and a chosen
 * save path does it pass everything to BidFileEncryption.Encrypt. Typing in the price box
 * refreshes labelRMB with the amount in Chinese capital numerals.
 */
using BidFileMaker.utils;

namespace BidFileMaker
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Files are checked before the password, so only the first failing rule is reported; a
        /// path in any one of the three selectors is enough.
        /// </summary>
        private bool checkBidForm()
        {
            if (string.IsNullOrEmpty(fileSelectorCommercial.FilePath) && string.IsNullOrEmpty(fileSelectorTechnical.FilePath) && string.IsNullOrEmpty(fileSelectorPrice.FilePath))
            {
                MessageBox.Show("至少选择一个文件");
                return false;
            }
            else if (string.IsNullOrEmpty(txtPassword.Text.Trim()))
            {
                MessageBox.Show("请输入加密密码");
                return false;
            }
            return true;
        }

        private void btnDo_Click(object sender, EventArgs e)
        {
            if (!checkBidForm())
            {
                return;
            }

            BidInfo bidInfo = new BidInfo();
            bidInfo.CommercialBidFile = fileSelectorCommercial.FilePath;
            bidInfo.TechnicalBidFile = fileSelectorTechnical.FilePath;
            bidInfo.PriceBidFile = fileSelectorPrice.FilePath;
            // A blank price leaves Price at its default of 0, and that value still becomes the
            // text of the price entry in the package.
            if (!string.IsNullOrEmpty(txtPrice.Text.Trim()))
            {
                try
                {
                    bidInfo.Price = decimal.Parse(txtPrice.Text.Trim());
                }
                catch
                {
                    MessageBox.Show("投标报价必须为输入正确的数字");
                    return;
                }
            }

            using FormPasswordConfirm confirm = new FormPasswordConfirm();
            if (confirm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            // Both sides are trimmed, so surrounding spaces never cause a mismatch, and the
            // trimmed text is also what Encrypt receives.
            if (confirm.Password != txtPassword.Text.Trim())
            {
                MessageBox.Show("两次输入的加密密码不一致");
                return;
            }

            using SaveFileDialog dialog = new SaveFileDialog();
            dialog.DefaultExt = ".bfl";
            dialog.Filter = "BFL投标文件 (*.bfl)|*.bfl";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string result = BidFileEncryption.Encrypt(bidInfo, txtPassword.Text.Trim(), dialog.FileName);
                // An empty string from Encrypt means success; any other text is shown as the error
                // message.
                if (string.IsNullOrEmpty(result))
                {
                    MessageBox.Show("加密并保存成功");
                }
                else
                {
                    MessageBox.Show(result);
                }
            }
        }

        private void inputNumber1_ValueChanged(object sender, decimal value)
        {
            string amount = NumberToRMB.ConvertToChineseAmount(value);
            labelRMB.Text = amount;
        }

        private void txtPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtPrice_KeyUp(object sender, KeyEventArgs e)
        {
            string text = txtPrice.Text.Trim();
            //清空或刚输入负号、小数点时还不是完整的数字，不提示错误
            if (text == "" || text == "-" || text == ".")
            {
                labelRMB.Text = "";
                return;
            }
            try
            {
                // For example "1.5" gives 壹元伍角; text that decimal.Parse rejects raises a message
                // and clears the label.
                string amount = NumberToRMB.ConvertToChineseAmount(decimal.Parse(text));
                labelRMB.Text = amount;
            }
            catch
            {
                MessageBox.Show("请输入正确的数字");
                labelRMB.Text = "";
            }
        }
    }
}
