/*
 * Modal dialog that asks for the encryption password a second time; the caller reads the trimmed
 * Password after an OK result.
 */
namespace BidFileMaker
{
    public partial class FormPasswordConfirm : Form
    {
        public FormPasswordConfirm()
        {
            InitializeComponent();
        }

        public string Password
        {
            get { return txtPassword.Text.Trim(); }
        }

        private void btnDo_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
