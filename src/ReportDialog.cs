using System;
using System.Windows.Forms;

namespace JpegRenamer
{
    public partial class ReportDialog : Form
    {
        public ReportDialog()
        {
            InitializeComponent();
        }

        // レポート内容とOKボタンの可否を設定
        public void SetProperties(string reportString, bool isRenameExecutable)
        {
            // The report's lines end in "\n", and a text box shows line breaks only with "\r\n".
            this.tbReport.Text = reportString.Replace("\n", "\r\n");
            this.bOK.Enabled = isRenameExecutable;
        }
    }
}
