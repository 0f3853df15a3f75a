/*
 * Renames the image files of one folder from a form. The start button runs RenameFileThread on a
 * worker thread, which lists the folder and builds a JpegItem for each file that loads as a Bitmap
 * and whose date parses. It sorts the items by shot time or path and gives each a new name from
 * the prefix, four selectable parts and a sequence number. The names are checked for clashes and
 * shown in the report dialog, and only an OK there starts File.Move. The worker reaches controls
 * through InvokeOnForm, and it shares _stopClicked with the cancel button and _jpegItems across
 * runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Text;

namespace JpegRenamer
{
    public partial class JpegRenamerForm : Form
    {
        /// <summary>
        /// Created once in the constructor and reused by every run; SetProperties fills it before
        /// each ShowDialog.
        /// </summary>
        ReportDialog _reportDialog;
        /// <summary>
        /// Filled and sorted by RenameFileThread and cleared when a run ends or stops.
        /// </summary>
        List<JpegItem> _jpegItems;
        /// <summary>
        /// Written by the cancel button on the UI thread and read by the worker between files; each
        /// scan or rename phase resets it to false at its start.
        /// </summary>
        bool _stopClicked;

        public JpegRenamerForm()
        {
            InitializeComponent();
            _jpegItems = new List<JpegItem>();
            _reportDialog = new ReportDialog();
        }

        // 入力フォルダー選択ボタン
        private void bBrowse_Click(object sender, EventArgs e)
        {
            DialogResult dr;

            // Only an OK result changes the folder text; a cancelled dialog leaves the previous
            // path in place.
            dr = this.inputFolderBrowserDialog.ShowDialog();
            if (dr == DialogResult.OK)
            {
                this.tbFolder.Text = this.inputFolderBrowserDialog.SelectedPath;
            }
        }

        // 変換開始ボタン
        private void bStart_Click(object sender, EventArgs e)
        {
            // The run happens on this worker thread, and every control access in it goes through
            // InvokeOnForm to the UI thread. The UI thread stays free, so the cancel button can set
            // _stopClicked while the loops are running. The start button is disabled here, before
            // the thread starts, so a second click cannot start a second run.
            bStart.Enabled = false;
            Thread thread = new Thread(RenameFileThread);
            thread.Start();
        }

        // ワーカースレッドからのコントロール操作はUIスレッドで実行
        // Once the window is closed its handle is gone, and the method runs on this thread, as for
        // a form that was never shown.
        void InvokeOnForm(MethodInvoker method)
        {
            // Invoke waits for the delegate to finish, so a value it assigns to a captured local,
            // such as folder or count in RenameFileThread, is already set when InvokeOnForm
            // returns.
            if (InvokeRequired)
            {
                try
                {
                    Invoke(method);
                    return;
                }
                catch (InvalidOperationException) when (!IsHandleCreated)
                {
                }
            }
            method();
        }

        static int CompareDateTime(JpegItem x, JpegItem y)
        {
            // Items with the same shot time, including all items without a date, which share
            // DateTime(0), fall back to path order, so their order does not depend on List.Sort,
            // which is not stable.
            int r = x.ShotDateTime.CompareTo(y.ShotDateTime);
            if (r != 0)
            {
                return r;
            }
            return x.FilePath.CompareTo(y.FilePath);
        }

        static int CompareDateTimeReverse(JpegItem x, JpegItem y)
        {
            // Swapping x and y in both comparisons gives the newest shot first, and paths in
            // descending order among equal times.
            int r = y.ShotDateTime.CompareTo(x.ShotDateTime);
            if (r != 0)
            {
                return r;
            }
            return y.FilePath.CompareTo(x.FilePath);
        }

        static int CompareFileName(JpegItem x, JpegItem y)
        {
            // String.CompareTo uses the current culture, so this order can differ from a plain
            // character-code order.
            return x.FilePath.CompareTo(y.FilePath);
        }

        static int CompareFileNameReverse(JpegItem x, JpegItem y)
        {
            return y.FilePath.CompareTo(x.FilePath);
        }

        /// <summary>
        /// Runs on the worker thread in stages: scan the folder, sort, compute and check the new
        /// names, then, once the report dialog is accepted, move the files. Each early return
        /// leaves the start button enabled so another run can begin.
        /// </summary>
        void RenameFileThread()
        {
            string reportString = "";

            // ボタンのEnable/Disableとプログレスバー表示位置の初期化
            InvokeOnForm(delegate
            {
                bStart.Enabled = false;
                bCancel.Enabled = true;
                _stopClicked = false;
                progressBar.Value = 0;
                lMessage.Text = "ファイル解析中";
            });

            // 変換対象ファイル一覧作成
            //   元ファイル名
            //   入力された後ろに付加する文字列
            // 対象ファイルは指定の順に並び替え

            // Jpegファイル一覧作成
            _jpegItems.Clear();
            String[] files;
            string folder = null;
            InvokeOnForm(delegate
            {
                folder = tbFolder.Text;
            });
            try
            {
                // GetFiles returns every file in the folder, not only JPEG ones; an empty, missing
                // or invalid path throws and ends the run here.
                files = Directory.GetFiles(folder);
            }
            catch (Exception)
            {
                InvokeOnForm(delegate
                {
                    progressBar.Value = 0;
                    lMessage.Text = "入力フォルダを確認してください";
                    bStart.Enabled = true;
                    bCancel.Enabled = false;
                });
                return;
            }
            int count = files.Length;
            InvokeOnForm(delegate
            {
                // The scan loop below sets Value from 0 to count - 1, one step per file.
                progressBar.Maximum = count;
            });
            for (int i = 0; i < count; i++)
            {
                if (_stopClicked == true)
                {
                    InvokeOnForm(delegate
                    {
                        progressBar.Value = 0;
                        lMessage.Text = "中止しました";
                        _jpegItems.Clear();
                        // ボタンのEnable/Disable設定
                        bStart.Enabled = true;
                        bCancel.Enabled = false;
                    });
                    return;
                }
                InvokeOnForm(delegate
                {
                    progressBar.Value = i;
                });
                try
                {
                    // A file the JpegItem constructor cannot load, or whose date it cannot parse,
                    // lands in the catch and is listed in the report as not a JPEG; the scan goes
                    // on with the next file.
                    JpegItem newItem = new JpegItem(files[i]);
                    _jpegItems.Add(newItem);
                }
                catch
                {
                    reportString += Path.GetFileName(files[i]) + " はJpegファイルではありません。\n";
                }
            }
            if (_jpegItems.Count <= 0)
            {
                reportString += "変換対象のファイルがありません。\n";
                InvokeOnForm(delegate
                {
                    progressBar.Value = 0;
                    lMessage.Text = "変換対象のファイルがありません。";
                    // ボタンのEnable/Disable復帰
                    bStart.Enabled = true;
                    bCancel.Enabled = false;
                });
                return;
            }

            // A single item needs no sorting.
            if (_jpegItems.Count > 1)
            {
                if (rbDateTime.Checked == true)
                {
                    if (cbReverse.Checked == true)
                    {
                        _jpegItems.Sort(CompareDateTimeReverse);
                    }
                    else
                    {
                        _jpegItems.Sort(CompareDateTime);
                    }
                }
                else
                {
                    if (cbReverse.Checked == true)
                    {
                        _jpegItems.Sort(CompareFileNameReverse);
                    }
                    else
                    {
                        _jpegItems.Sort(CompareFileName);
                    }
                }
            }

            // Each combo box's SelectedIndex is cast straight to UserItemType, so the enum order
            // must match the item order of the boxes. Text typed into a box that matches no item
            // gives index -1, which hits the default case in SetNewName and adds nothing.
            UserItemType[] userItemTypes = new UserItemType[4];
            InvokeOnForm(delegate
            {
                userItemTypes[0] = (UserItemType)cbUserItem1.SelectedIndex;
                userItemTypes[1] = (UserItemType)cbUserItem2.SelectedIndex;
                userItemTypes[2] = (UserItemType)cbUserItem3.SelectedIndex;
                userItemTypes[3] = (UserItemType)cbUserItem4.SelectedIndex;
            });

            int seqCounter = 1;
            int seqStep = 1;

            // Convert.ToInt32 throws on empty or non-numeric text. The run then ends with a
            // message, like a missing folder, and no file is touched.
            try
            {
                // Invoke passes an exception thrown inside the delegate back to this thread, which
                // is how the catch below sees a bad number.
                InvokeOnForm(delegate
                {
                    seqCounter = Convert.ToInt32(tbSeqTop.Text);
                    seqStep    = Convert.ToInt32(tbSeqStep.Text);
                });
            }
            catch (Exception)
            {
                InvokeOnForm(delegate
                {
                    progressBar.Value = 0;
                    lMessage.Text = "連番開始値と増分を確認してください";
                    bStart.Enabled = true;
                    bCancel.Enabled = false;
                });
                _jpegItems.Clear();
                return;
            }

            string prefix = null;
            InvokeOnForm(delegate
            {
                prefix = tbPrefix.Text;
            });
            reportString += "以下のファイル名変更を行います。\n";
            for (int i = 0; i < _jpegItems.Count; i++)
            {
                // Sequence numbers follow the sort order: item i gets seqCounter + seqStep * i, so
                // start 10 and step 5 give 10, 15, 20. A number wider than its chosen width is not
                // cut: 1234 with the 3-digit part stays "1234".
                _jpegItems[i].SetNewName(prefix, userItemTypes, seqCounter +  seqStep * i);
                reportString += Path.GetFileName(_jpegItems[i].FilePath) + " -> " + Path.GetFileName(_jpegItems[i].NewFilePath) + "\n";
            }
            InvokeOnForm(delegate
            {
                progressBar.Value = 0;
                lMessage.Text = "";

                // ボタンのEnable/Disable設定
                bStart.Enabled = true;
                bCancel.Enabled = false;
            });

            // チェック
            bool isRenameExecutable = true;
            count = _jpegItems.Count;
            if (count <= 0)
            {
                reportString += "変換対象のファイルがありません。\n";
                isRenameExecutable = false;
            }
            else
            {
                for (int i = 0; i < count; i++)
                {
                    for (int j = 0; j < count; j++)
                    {
                        if (i != j)
                        {
                            // Pairs with i == j are skipped, so an item whose new path equals its
                            // own old path is not counted. The run is refused when one item's new
                            // path equals another item's current path, or when two new paths are
                            // equal; the first clash found ends both loops.
                            if (_jpegItems[i].FilePath.Equals(_jpegItems[j].NewFilePath))
                            {
                                reportString += "変換前後で同一のファイル名があります。\n";
                                isRenameExecutable = false;
                                break;
                            }
                            if (_jpegItems[i].NewFilePath.Equals(_jpegItems[j].NewFilePath))
                            {
                                reportString += "変換後のファイル名に重複があります。\n";
                                isRenameExecutable = false;
                                break;
                            }
                        }
                    }
                    if (isRenameExecutable == false)
                    {
                        break;
                    }
                }
            }

            DialogResult dlgResult = DialogResult.None;
            InvokeOnForm(delegate
            {
                // The flag goes to the dialog together with the report text; ShowDialog runs on
                // the UI thread while the worker waits inside InvokeOnForm until the dialog
                // closes.
                this._reportDialog.SetProperties(reportString, isRenameExecutable);
                // ボタンのEnable/Disable設定
                bStart.Enabled = false;
                dlgResult = this._reportDialog.ShowDialog();
                // ボタンのEnable/Disable設定
                bStart.Enabled = true;
            });

            // Any result other than OK returns before the rename loop, so no file is moved.
            if (dlgResult != DialogResult.OK)
            {
                return;
            }

            InvokeOnForm(delegate
            {
                // ボタンのEnable/Disable設定
                bStart.Enabled = false;
                bCancel.Enabled = true;
                _stopClicked = false;

                // 変換対象ファイル名変更
                count = _jpegItems.Count;
                progressBar.Value = 0;
                progressBar.Maximum = count;
                lMessage.Text = "ファイル名変換中";
            });
            for (int i = 0; i < count; i++)
            {
                // Cancel is checked only between files: moves already done stay done and the
                // remaining files keep their old names.
                if (_stopClicked == true)
                {
                    InvokeOnForm(delegate
                    {
                        progressBar.Value = 0;
                        lMessage.Text = "中止しました";
                        // ボタンのEnable/Disable復帰
                        bStart.Enabled = true;
                        bCancel.Enabled = false;
                        _jpegItems.Clear();
                    });
                    return;
                }
                InvokeOnForm(delegate
                {
                    progressBar.Value = i;
                });
                try
                {
                    // A failing move ends the run; files moved before it keep their new names and
                    // no earlier move is undone.
                    File.Move(_jpegItems[i].FilePath, _jpegItems[i].NewFilePath);
                }
                catch
                {
                    InvokeOnForm(delegate
                    {
                        progressBar.Value = 0;
                        lMessage.Text = "変換中に例外が発生しました";
                        // ボタンのEnable/Disable復帰
                        bStart.Enabled = true;
                        bCancel.Enabled = false;
                        _jpegItems.Clear();
                    });
                    return;
                }
            }
            InvokeOnForm(delegate
            {
                progressBar.Value = 0;
                lMessage.Text = "変換完了";
                // ボタンのEnable/Disable復帰
                bStart.Enabled = true;
                bCancel.Enabled = false;
                _jpegItems.Clear();
            });
        }

        // 中止ボタン
        private void bCancel_Click(object sender, EventArgs e)
        {
            _stopClicked = true;
        }

        private void JpegRenamerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The report dialog is a separate form held for the main form's lifetime, so it is
            // hidden here when the main form closes.
            _reportDialog.Hide();
        }
    }

    // 以下はJpegRenamerForm.cs内で使用するクラス定義

    // JPEGファイル情報
    class JpegItem
    {
        public string FilePath;             // 元のファイルパス
        public string NewFilePath;          // 変更後のファイルパス
        /// <summary>
        /// Six parts of the shot time: year, month, day, hour, minute, second, in that order;
        /// SetNewName uses only the first three.
        /// </summary>
        public string[] ShotDateTimeStrs;   // 撮影日時の文字列表現
        public DateTime ShotDateTime;       // 撮影日時

        // コンストラクタ
        public JpegItem(string filePath)
        {
            FilePath = filePath;

            // The Bitmap and its file handle are released even when parsing throws.
            using (Bitmap img = new Bitmap(FilePath))
            {
                // The index found in PropertyIdList is used below to pick the matching entry of
                // PropertyItems.
                int[] ids = img.PropertyIdList;
                int index = Array.IndexOf(ids, 36867);
                // Without property 36867 the time falls back to DateTime(0), year 1, so the parts
                // are "0001", "01", "01", "00", "00", "00", and a YY part in a name becomes "01".
                if (index == -1)
                {
                    ShotDateTime = new DateTime(0);
                    ShotDateTimeStrs = new string[6];
                    ShotDateTimeStrs[0] = ShotDateTime.Year.ToString("D4");
                    ShotDateTimeStrs[1] = ShotDateTime.Month.ToString("D2");
                    ShotDateTimeStrs[2] = ShotDateTime.Day.ToString("D2");
                    ShotDateTimeStrs[3] = ShotDateTime.Hour.ToString("D2");
                    ShotDateTimeStrs[4] = ShotDateTime.Minute.ToString("D2");
                    ShotDateTimeStrs[5] = ShotDateTime.Second.ToString("D2");
                }
                else
                {
                    PropertyItem pi = img.PropertyItems[index];
                    // The first 19 bytes of the value are read as ASCII and split on ':', ' ' and
                    // '/'; a value shaped like "YYYY:MM:DD HH:MM:SS" gives six numeric parts. A
                    // value shorter than 19 bytes, too few parts or an out-of-range number throws,
                    // and the caller then reports the file as not a JPEG.
                    string shotDateTime = Encoding.ASCII.GetString(pi.Value, 0, 19);
                    ShotDateTimeStrs = shotDateTime.Split(new char[] { ':', ' ', '/' });
                    ShotDateTime = new DateTime(Convert.ToInt32(ShotDateTimeStrs[0]),
                                             Convert.ToInt32(ShotDateTimeStrs[1]),
                                             Convert.ToInt32(ShotDateTimeStrs[2]),
                                             Convert.ToInt32(ShotDateTimeStrs[3]),
                                             Convert.ToInt32(ShotDateTimeStrs[4]),
                                             Convert.ToInt32(ShotDateTimeStrs[5]));
                }
            }
        }

        /// <summary>
        /// Builds NewFilePath in the original folder from the prefix, then each part of itemTypes
        /// in array order, then the original extension. For example prefix "IMG", parts [Non,
        /// SeqNo3Chars, Non, Non], seqNo 7 and a file "a.JPG" give "IMG007.JPG" in the same folder.
        /// </summary>
        public void SetNewName(string prefix, UserItemType[] itemTypes, int seqNo)
        {
            NewFilePath = Path.GetDirectoryName(FilePath) + Path.DirectorySeparatorChar + prefix;

            foreach (UserItemType itemType in itemTypes)
            {
                switch (itemType)
                {
                    case UserItemType.Year:
                        // The last two characters of the four-digit year string, so "0001" gives
                        // "01".
                        NewFilePath += ShotDateTimeStrs[0].Substring(2, 2);
                        break;
                    case UserItemType.Month:
                        NewFilePath += ShotDateTimeStrs[1];
                        break;
                    case UserItemType.Day:
                        NewFilePath += ShotDateTimeStrs[2];
                        break;
                    case UserItemType.SeqNo2Chars:
                        NewFilePath += seqNo.ToString("D2");
                        break;
                    case UserItemType.SeqNo3Chars:
                        NewFilePath += seqNo.ToString("D3");
                        break;
                    case UserItemType.SeqNo4Chars:
                        NewFilePath += seqNo.ToString("D4");
                        break;
                    case UserItemType.SeqNo5Chars:
                        NewFilePath += seqNo.ToString("D5");
                        break;
                    default:
                        break;
                }
            }
            NewFilePath += Path.GetExtension(FilePath);
        }
    }

    /// <summary>
    /// Values 0 to 7 mirror the eight items of each combo box, from なし to 5桁連番, because
    /// RenameFileThread casts SelectedIndex to this type.
    /// </summary>
    public enum UserItemType { Non, Year, Month, Day, SeqNo2Chars, SeqNo3Chars, SeqNo4Chars, SeqNo5Chars };
}
