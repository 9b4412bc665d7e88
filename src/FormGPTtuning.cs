/*
 * Shows the user's fine-tuning jobs in a list window and runs the actions on them through the
 * static cURL helper. At Shown, an API key is read from a JSON file beside the executable; without
 * a key the settings dialog opens, otherwise listUpdate fills the ListView. listUpdate is the
 * shared refresh path, and every button, checkbox, timer and menu action that changes state calls
 * it afterwards. It fetches the model list first and uses it to mark succeeded jobs whose model no
 * longer exists, putting "*" in column 3. The context menu handlers then read columns 0, 2 and 3
 * of the selected row.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace GPTtuning
{
    public partial class FormGPTtuning : Form
    {
        /// <summary>
        /// Sorter shared with the ListView; only its Column changes when a header is clicked, and
        /// the ListView then re-sorts with it.
        /// </summary>
        ListViewItemComparer listViewItemSorter;

        public FormGPTtuning()
        {
            InitializeComponent();

            listViewItemSorter = new ListViewItemComparer();
            // Only one comparer mode is supplied, string comparison, for whichever column is
            // chosen later.
            listViewItemSorter.ColumnModes = new ListViewItemComparer.ComparerMode[1] { ListViewItemComparer.ComparerMode.STRING };
            listViewFineTunes.ListViewItemSorter = listViewItemSorter;

        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Rebuilds the rows from scratch. With an empty API key it disables create and refresh and
        /// returns before Clear, so rows already shown stay as they were.
        /// </summary>
        public async Task listUpdate() 
        {
            if (cURL.apiKey == "")
            {
                buttonCreate.Enabled = false;
                buttonUpdateList.Enabled = false;
                return;
            }
            else
            {
                buttonCreate.Enabled = true;
                buttonUpdateList.Enabled = true;
            }
            // The wait cursor spans both awaited fetches and is reset at the end of the method.
            Cursor = Cursors.WaitCursor;
            listViewFineTunes.Items.Clear();

            // Read once, so the whole pass filters by one value even if the box is toggled during
            // an await.
            bool bshowAll = this.checkBox_ShowAllFineTune.Checked;

            List<ListModel> listModels = await cURL.GetListModelsAsync();
            // Jobs are fetched only when at least one model came back; otherwise the list stays
            // empty after Clear, and the error check below still runs.
            if (listModels != null && 0 < listModels.Count)
            {
                List<ListFineTuningJob> FineTunes = await cURL.GetListFineTuningJobsAsync();
                foreach (var f in FineTunes)
                {
                    bool bAdd = true;
                    // bDeleted starts true and is cleared when the job did not succeed or a model
                    // id matches. Example: a succeeded job whose fine_tuned_model is "ft-x", with
                    // no model "ft-x" in the list, keeps bDeleted true, so it is hidden unless
                    // show-all is checked and gets "*" when shown.
                    bool bDeleted = true;

                    if (!bshowAll)
                    {
                        // Without show-all, failed and cancelled jobs are dropped regardless of
                        // their model state.
                        if (f.status == "failed" || f.status == "cancelled")
                        {
                            bAdd = false;
                        }
                    }
                    if (f.status == "succeeded")
                    {
                        foreach (var m in listModels)
                        {
                            if (f.fine_tuned_model == m.id)
                            {
                                bDeleted = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        bDeleted = false;
                    }
                    if (!bshowAll && bDeleted)
                    {
                        bAdd = false;
                    }
                    if (bAdd)
                    {
                        string created_at = Program.FromUnixTime(f.created_at).ToString("yyyy/MM/dd HH:mm:ss");
                        string finished_at = "";
                        if (f.finished_at != null)
                        {
                            finished_at = Program.FromUnixTime(f.finished_at.Value).ToString("yyyy/MM/dd HH:mm:ss");
                        }
                        string deleted = "";
                        // The mark needs both a model name and the deleted flag; a job that has no
                        // model name never gets "*".
                        if (f.fine_tuned_model != null && bDeleted)
                        {
                            deleted = "*";
                        }
                        string result_files = "";
                        // Joins result file ids with commas, e.g. ["a","b"] becomes "a,b"; an
                        // empty list gives "".
                        for (int i = 0; i < f.result_files.Count; i++)
                        {
                            if (i != 0)
                            {
                                result_files += ",";
                            }
                            result_files += f.result_files[i];
                        }
                        string n_epochs = f.n_epochs.ToString();
                        string trained_tokens = f.trained_tokens.ToString();

                        // The 13 strings must follow the column order set in the designer; the
                        // menu handlers read index 0 as the job id, 2 as the model name and 3 as
                        // the deleted mark.
                        var viItem = new ListViewItem(new string[] { f.id, f.status, f.fine_tuned_model, deleted, f.model, created_at, finished_at, result_files, f.organization_id, f.training_file, f.validation_file, n_epochs, trained_tokens });

                        listViewFineTunes.Items.Add(viItem);
                    }
                }
            }
            // After the fetches, cURL.bError decides whether the buttons stay usable; refresh was
            // already enabled near the top, so the success branch only re-enables create.
            if (cURL.bError)
            {
                buttonCreate.Enabled = false;
                buttonUpdateList.Enabled = false;
            }
            else
            {
                buttonCreate.Enabled = true;
                foreach(ColumnHeader h in listViewFineTunes.Columns)
                {
                    // Each column is sized to its header text.
                    h.AutoResize(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// The comparer takes the clicked column index and Sort reorders all rows with it.
        /// </summary>
        private void listViewFineTunes_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listViewItemSorter.Column = e.Column;
            listViewFineTunes.Sort();
        }

        /// <summary>
        /// The list is refreshed after any OK, even when starting the job failed. An empty
        /// _fineTuningJobID counts as failure; otherwise the events dialog opens for the new job
        /// with true, and the list is refreshed again once that dialog closes.
        /// </summary>
        private async void buttonCreate_Click(object sender, EventArgs e)
        {
            using (FormCreateFineTuningJob form = new FormCreateFineTuningJob())
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    await listUpdate();
                    if (form._fineTuningJobID == "")
                    {
                        MessageBox.Show(this, "微調整の開始に失敗しました。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        using (FormFineTuneEvents form2 = new FormFineTuneEvents(form._fineTuningJobID, true))
                        {
                            form2.ShowDialog();
                            await listUpdate();
                        }
                    }
                }
            }

        }

        private async void buttonUpdateList_Click(object sender, EventArgs e)
        {
            await listUpdate();
        }

        /// <summary>
        /// The designer sets the interval to 10000 ms; ticks arrive only while the auto-update box
        /// has enabled the timer.
        /// </summary>
        private async void timerUpdateList_Tick(object sender, EventArgs e)
        {
            await listUpdate();
        }

        /// <summary>
        /// Turning auto-update on also refreshes at once instead of waiting for the first tick.
        /// </summary>
        private async void checkBox_autoUpdateList_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox_autoUpdateList.Checked)
            {
                timerUpdateList.Enabled = true;
                await listUpdate();
            }
            else
            {
                timerUpdateList.Enabled = false;
            }
        }

        private async void checkBox_ShowAllFineTune_CheckedChanged(object sender, EventArgs e)
        {
            await listUpdate();
        }

        /// <summary>
        /// Deletion needs a selected row, no "*" in column 3 and a non-empty model name in column
        /// 2; the list is refreshed only when the delete call returns true.
        /// </summary>
        private async void Delete_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (0 < listViewFineTunes.SelectedItems.Count)
            {
                ListViewItem item = listViewFineTunes.SelectedItems[0];
                if (item.SubItems[3].Text != "*")
                {
                    if (item.SubItems[2].Text != "")
                    {
                        if (await cURL.DeleteFineTuneModelAsync(item.SubItems[2].Text))
                        {
                            await listUpdate();
                        }
                    }
                    else
                    {
                        string strMes = "削除できません。(存在しない微調整モデル)";
                        MessageBox.Show(this, strMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    string strMes = "削除できません。(既に削除されています。)";
                    MessageBox.Show(this, strMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Sends the job id from column 0; the list is refreshed only when the cancel call returns
        /// true.
        /// </summary>
        private async void Cancel_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (0 < listViewFineTunes.SelectedItems.Count)
            {
                if (await cURL.CancelFineTuneAsync(listViewFineTunes.SelectedItems[0].SubItems[0].Text))
                {
                    await listUpdate();
                }
            }
            else
            {
                MessageBox.Show(this, "選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the events dialog for the selected job id with false, unlike the dialog after
        /// creation, and does not refresh the list afterwards.
        /// </summary>
        private void Event_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (0 < listViewFineTunes.SelectedItems.Count)
            {
                using (FormFineTuneEvents form = new FormFineTuneEvents(listViewFineTunes.SelectedItems[0].SubItems[0].Text, false))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                MessageBox.Show(this, "選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Uses the same checks on columns 2 and 3 as delete; any exception thrown on the way, such
        /// as from Clipboard.SetText, is shown in a message box.
        /// </summary>
        private void CopyToClipboard_ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (0 < listViewFineTunes.SelectedItems.Count)
            {
                try
                {
                    var item = listViewFineTunes.SelectedItems[0];
                    if (item.SubItems[3].Text != "*")
                    {
                        if (item.SubItems[2].Text != "")
                        {
                            Clipboard.SetText(listViewFineTunes.SelectedItems[0].SubItems[2].Text);
                            string strMes = "微調整モデル名をクリップボードにコピーしました。" + "\n\n" + listViewFineTunes.SelectedItems[0].SubItems[2].Text;
                            MessageBox.Show(this, strMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            string strMes = "コピーできません。(存在しない微調整モデル)";
                            MessageBox.Show(this, strMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else
                    {
                        string strMes = "コピーできません。(既に削除されています。)";
                        MessageBox.Show(this, strMes, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                MessageBox.Show(this, "選択されていません。", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Refreshes only when the dialog returns OK; Shown also calls this handler directly when
        /// no key is found.
        /// </summary>
        private async void buttonSetting_Click(object sender, EventArgs e)
        {
            using (FormSetting form = new FormSetting())
            {
                if (DialogResult.OK == form.ShowDialog())
                {
                    await listUpdate();
                }
            }
        }

        /// <summary>
        /// The config path is the executable path with its extension replaced, e.g.
        /// C:\app\GPTtuning.exe becomes C:\app\GPTtuning.json; the key is read from its
        /// OpenAI_ApiKey property through a dynamic object.
        /// </summary>
        private async void FormGPTtuning_Shown(object sender, EventArgs e)
        {
            bool bApiKey = false;
            {
                string strConfigFile = Path.ChangeExtension(Application.ExecutablePath, ".json");
                if (File.Exists(strConfigFile))
                {
                    dynamic config = JsonConvert.DeserializeObject(File.ReadAllText(strConfigFile));
                    // A missing or empty OpenAI_ApiKey leaves bApiKey false, so the settings path
                    // below is taken.
                    if (!string.IsNullOrEmpty(Convert.ToString(config.OpenAI_ApiKey)))
                    {
                        cURL.apiKey = Convert.ToString(config.OpenAI_ApiKey);
                        bApiKey = true;
                    }
                }
            }
            // Without a key, the buttons are disabled and the settings handler is called directly;
            // that handler is async void, so it is not awaited here, and its OK path refreshes the
            // list.
            if (!bApiKey)
            {
                buttonCreate.Enabled = false;
                buttonUpdateList.Enabled = false;
                buttonSetting_Click(this, new EventArgs());
            }
            else
            {
                await listUpdate();
            }
        }

        /// <summary>
        /// Opens the page through Process.Start; any exception from it is shown in a message box.
        /// </summary>
        private void buttonOpenPlayground_Click(object sender, EventArgs e)
        {
            try
            {
                string uri = "https://platform.openai.com/playground";

                System.Diagnostics.Process.Start(uri);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the usage page the same way as the playground button, with the same error
        /// handling.
        /// </summary>
        private void buttonUsage_Click(object sender, EventArgs e)
        {
            try
            {
                string uri = "https://manual.example/gpttuning/gpttuning.html";

                System.Diagnostics.Process.Start(uri);

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends the executing assembly's file version to the window title.
        /// </summary>
        private void FormGPTtuning_Load(object sender, EventArgs e)
        {
            FileVersionInfo currentVersion = FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            this.Text = "GPTチューニング" + " - " + currentVersion.FileVersion;
        }
    }
}
