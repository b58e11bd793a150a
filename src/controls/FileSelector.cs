/*
 * User control that pairs a browse button with a read-only text box: choosing a PDF in the dialog
 * shows its path in the box and stores it in the public FilePath field, which stays null until a
 * file is chosen.
 */
using System;
using System.Windows.Forms;

namespace BidFileMaker.controls
{
    public partial class FileSelector : UserControl
    {
        public String FilePath;
        public FileSelector()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            //设置只能选择pdf
            dialog.Filter = "PDF文件 (*.pdf)|*.pdf";
            dialog.FilterIndex = 2;
            //关闭对话框前还原当前目录
            dialog.RestoreDirectory = true;
            //选择文件
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    String file = dialog.FileName;
                    this.input1.Text = file;
                    // FilePath is only set when the dialog returns OK, so cancelling keeps the
                    // earlier selection.
                    FilePath = file;       
                }
                catch (Exception ex)
                {
                    MessageBox.Show("执行失败 错误原因:" + ex.Message);
                }
            }
        }
    }
}
