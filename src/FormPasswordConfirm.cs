namespace BidFileMaker
{
    public partial class FormPasswordConfirm : Form
    {
        public FormPasswordConfirm()
        {
            InitializeComponent();
        }
    }
}
