/*
 * Drives JpegRenamerForm end to end through its named controls. xUnit makes a new instance for
 * each test, so each test gets its own random temp folder holding the data pictures plus a
 * non-JPEG notes.txt, with tbFolder pointing at it; Dispose deletes the folder. Tests choose name
 * parts in the cbUserItem combo boxes. Run then calls the form's private RenameFileThread on the
 * test thread and answers the modal report from a timer. Each test checks the report text, the
 * file names left in the folder and the lMessage label.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JpegRenamer.Tests
{
    // Every test opens forms, so they all stay in this one class and never run in parallel.
    // data/: a.jpg 2013-05-20, b.jpg 2012-12-24, c.jpg 2014-01-02, nodate.jpg without a shot date.
    public class JpegRenamerFormTests : IDisposable
    {
        readonly string _folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        readonly JpegRenamerForm _form = new JpegRenamerForm();

        public JpegRenamerFormTests()
        {
            Directory.CreateDirectory(_folder);
            // The pictures come from a data folder next to the test assembly, so the test project
            // has to copy them into its output.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data")))
            {
                File.Copy(file, Path.Combine(_folder, Path.GetFileName(file)));
            }
            // Gives every run one file that must be reported as not a JPEG and left unrenamed.
            File.WriteAllText(Path.Combine(_folder, "notes.txt"), "not a picture");
            Find<TextBox>(_form, "tbFolder").Text = _folder;
        }

        public void Dispose()
        {
            _form.Dispose();
            // Deleting recursively also removes subfolders that tests create, such as "empty".
            Directory.Delete(_folder, true);
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Searches all nested controls and takes the first match; a name that is not found
            // throws IndexOutOfRangeException and fails the test.
            return (T)parent.Controls.Find(name, true)[0];
        }

        void SetParts(params UserItemType[] parts)
        {
            for (int i = 0; i < parts.Length; i++)
            {
                // The enum's number is used directly as the item index, so UserItemType must
                // follow the combo box's item order. For example, (Year, Month, SeqNo3Chars) sets
                // cbUserItem1 to 3.
                Find<ComboBox>(_form, "cbUserItem" + (i + 1)).SelectedIndex = (int)parts[i];
            }
        }

        string[] Names()
        {
            // Ordinal order puts upper-case names before lower-case ones, so "IMG…" and "P…"
            // always come ahead of "notes.txt" in the expected arrays.
            return Directory.GetFiles(_folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray();
        }

        string Message()
        {
            return Find<Label>(_form, "lMessage").Text;
        }

        // Runs the form's own run on this thread. A timer made here ticks inside the report
        // dialog's modal loop, reads the report, then hands the dialog to answer.
        string Run(Action<ReportDialog> answer, out bool okEnabled)
        {
            string report = null;
            bool enabled = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                // Only a visible dialog counts, since a hidden report can stay in OpenForms
                // between runs. Until one appears, each tick returns and polling continues every
                // 50 ms.
                ReportDialog dialog = Application.OpenForms.OfType<ReportDialog>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                {
                    return;
                }
                // Stopping first keeps later ticks from handing the same dialog to answer a second
                // time.
                timer.Stop();
                // Both values are read before answering, because a click closes the dialog.
                report = Find<TextBox>(dialog, "tbReport").Text;
                enabled = Find<Button>(dialog, "bOK").Enabled;
                answer(dialog);
            };
            timer.Start();
            // Blocks until the run ends. If the run stops before showing a report, the timer never
            // fires and report stays null.
            typeof(JpegRenamerForm).GetMethod("RenameFileThread", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(_form, null);
            // A timer that never found a dialog is still running, and it must not tick during
            // later runs.
            timer.Dispose();
            okEnabled = enabled;
            return report;
        }

        string Run(string button)
        {
            bool okEnabled;
            return Run(dialog => Find<Button>(dialog, button).PerformClick(), out okEnabled);
        }

        [Fact]
        public void OkRenamesInShotDateOrderInsideTheFolder()
        {
            SetParts(UserItemType.Year, UserItemType.Month, UserItemType.SeqNo3Chars);

            string report = Run("bOK");

            Assert.Contains("notes.txt はJpegファイルではありません。\r\n", report);
            Assert.Contains("b.jpg -> IMG1212002.jpg\r\n", report);
            // Sorting is by shot date: nodate (01/01) is 001, b (2012-12) is 002, a (2013-05) is
            // 003 and c (2014-01) is 004.
            Assert.Equal(new[] { "IMG0101001.jpg", "IMG1212002.jpg", "IMG1305003.jpg", "IMG1401004.jpg", "notes.txt" }, Names());
            Assert.Equal("変換完了", Message());
        }

        [Fact]
        public void CancelKeepsEveryName()
        {
            string[] before = Names();
            SetParts(UserItemType.Year, UserItemType.Month, UserItemType.SeqNo3Chars);

            // Cancel still shows the report first, so its text was captured.
            Assert.NotNull(Run("bCancel"));

            Assert.Equal(before, Names());
        }

        [Fact]
        public void ClashesDisableOkAndRenameNothing()
        {
            bool okEnabled;
            Action<ReportDialog> cancel = dialog => Find<Button>(dialog, "bCancel").PerformClick();

            // All parts なし: every new name is IMG.jpg.
            string report = Run(cancel, out okEnabled);
            // Four pictures with the same new name are enough to block the rename.
            Assert.Contains("変換後のファイル名に重複があります。", report);
            Assert.False(okEnabled);

            // b.jpg would become IMG002.jpg, the current name of the former a.jpg.
            File.Move(Path.Combine(_folder, "a.jpg"), Path.Combine(_folder, "IMG002.jpg"));
            string[] before = Names();
            SetParts(UserItemType.SeqNo3Chars);
            report = Run(cancel, out okEnabled);
            Assert.Contains("変換前後で同一のファイル名があります。", report);
            Assert.False(okEnabled);
            // Neither clash renamed anything.
            Assert.Equal(before, Names());
        }

        [Fact]
        public void FileNameOrderReversedWithSequenceStartAndStep()
        {
            Find<RadioButton>(_form, "rbFileName").Checked = true;
            Find<CheckBox>(_form, "cbReverse").Checked = true;
            Find<TextBox>(_form, "tbPrefix").Text = "P";
            Find<TextBox>(_form, "tbSeqTop").Text = "10";
            Find<TextBox>(_form, "tbSeqStep").Text = "5";
            SetParts(UserItemType.Year, UserItemType.Month, UserItemType.Day, UserItemType.SeqNo2Chars);

            // The reversed file-name order is nodate, c, b, a, numbered 10, 15, 20 and 25. So c
            // (2014-01-02) becomes P140102 plus 15, which is P14010215.jpg.
            Run("bOK");

            // nodate.jpg has no shot date: year, month and day are all 01.
            Assert.Equal(new[] { "P01010110.jpg", "P12122420.jpg", "P13052025.jpg", "P14010215.jpg", "notes.txt" }, Names());
        }

        [Fact]
        public void ErrorPathsShowTheirMessages()
        {
            Find<TextBox>(_form, "tbFolder").Text = Path.Combine(_folder, "missing");
            // The run stops before any report, so Run returns null.
            Assert.Null(Run("bOK"));
            Assert.Equal("入力フォルダを確認してください", Message());

            Find<TextBox>(_form, "tbFolder").Text = Path.Combine(_folder, "empty");
            Directory.CreateDirectory(Path.Combine(_folder, "empty"));
            File.WriteAllText(Path.Combine(_folder, "empty", "notes.txt"), "not a picture");
            // A folder that holds only non-JPEG files has nothing to rename.
            Assert.Null(Run("bOK"));
            Assert.Equal("変換対象のファイルがありません。", Message());

            Find<TextBox>(_form, "tbFolder").Text = _folder;
            Find<TextBox>(_form, "tbSeqStep").Text = "x";
            // A step that is not a number is rejected before the folder is scanned.
            Assert.Null(Run("bOK"));
            Assert.Equal("連番開始値と増分を確認してください", Message());
            // Restores a valid step so the last case reaches the renaming itself.
            Find<TextBox>(_form, "tbSeqStep").Text = "1";

            // A non-JPEG file already holds the name planned for b.jpg, so its move fails.
            File.WriteAllText(Path.Combine(_folder, "IMG1212002.jpg"), "not a picture");
            SetParts(UserItemType.Year, UserItemType.Month, UserItemType.SeqNo3Chars);
            Run("bOK");
            Assert.Equal("変換中に例外が発生しました", Message());
            // b.jpg keeps its name, because its move is the one that fails.
            Assert.True(File.Exists(Path.Combine(_folder, "b.jpg")));
        }

        [Fact]
        public void StopDuringScanLeavesEveryFile()
        {
            // Thousands of copies keep the scan running long enough to press cancel while it is
            // still in progress.
            for (int i = 0; i < 5000; i++)
            {
                File.Copy(Path.Combine(_folder, "a.jpg"), Path.Combine(_folder, "copy" + i + ".jpg"));
            }
            string[] before = Names();
            SetParts(UserItemType.SeqNo5Chars);
            Button start = Find<Button>(_form, "bStart");
            // Showing the form creates the window whose message loop carries the worker's updates.
            _form.Show();

            // The click disables the start button at once, so a second click starts no second run.
            start.PerformClick();
            Assert.False(start.Enabled);
            // Waits for the scan to begin, so the cancel lands during scanning.
            WaitWhile(() => Message() != "ファイル解析中");
            Find<Button>(_form, "bCancel").PerformClick();
            WaitWhile(() => Message() == "ファイル解析中");

            Assert.Equal("中止しました", Message());
            // A stop during scanning must not show a report.
            Assert.DoesNotContain(Application.OpenForms.OfType<ReportDialog>(), f => f.Visible);
            Assert.Equal(before, Names());
        }

        // Keeps the shown window's messages flowing, as the worker thread updates the controls
        // through them.
        static void WaitWhile(Func<bool> condition)
        {
            // After 30 seconds the loop gives up, and the assertions that follow then fail instead
            // of the test hanging.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                // Sleeping briefly keeps the loop from spinning the CPU between message passes.
                Thread.Sleep(1);
            }
        }

        [Fact]
        public void ClosingTheWindowHidesTheReusedReport()
        {
            SetParts(UserItemType.Year, UserItemType.Month, UserItemType.SeqNo3Chars);
            Run("bCancel");
            // The second run shows a report again after the first one was cancelled, and its OK
            // renames the files.
            Run("bOK");
            Assert.Contains("IMG1212002.jpg", Names());

            // Under Mono the report, while shown, disables the window, so it is closed between runs.
            _form.Show();
            _form.Close();

            // Closing a form shown without a modal loop disposes it.
            Assert.True(_form.IsDisposed);
            Assert.DoesNotContain(Application.OpenForms.OfType<ReportDialog>(), f => f.Visible);
        }
    }
}
