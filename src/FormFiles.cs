using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GPTtuning
{
	/// <summary>
	/// トレーニングファイル一覧フォーム
	/// </summary>
	public partial class FormFiles : Form
	{
		/// <summary>
		/// 選択されたファイルID
		/// </summary>
		public string _selectedFileID = "";

		/// <summary>
		/// 選択されたファイル名
		/// </summary>
		public string _selectedFilename = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="bSelect">選択ボタンを表示する時 true</param>
		public FormFiles(bool bSelect)
		{
			InitializeComponent();

			buttonSelect.Visible = bSelect;
		}

		/// <summary>
		/// ファイル一覧の更新
		/// </summary>
		private async Task listUpdate()
		{
			Cursor = Cursors.WaitCursor;
			listViewFiles.Items.Clear();

			List<ListFile> listFiles = await cURL.GetListFilesAsync();
			foreach (var f in listFiles)
			{
				// The date format is the one of the main list.
				string created_at = Program.FromUnixTime(f.created_at).ToString("yyyy/MM/dd HH:mm:ss");
				listViewFiles.Items.Add(new ListViewItem(new string[] { f.id, f.filename, f.bytes.ToString(), created_at, f.purpose }));
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// 選択されている行を返す。選択されていない時はメッセージを表示して null を返す
		/// </summary>
		private ListViewItem selectedItem()
		{
			if (0 < listViewFiles.SelectedItems.Count)
			{
				return listViewFiles.SelectedItems[0];
			}
			MessageBox.Show(this, "選択されていません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			return null;
		}

		/// <summary>
		/// フォーム表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void FormFiles_Shown(object sender, EventArgs e)
		{
			await listUpdate();
		}

		/// <summary>
		/// アップロードボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void buttonUpload_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "JSON Lines (*.jsonl)|*.jsonl";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					if (!await cURL.UploadFileAsync(dialog.FileName))
					{
						MessageBox.Show(this, "アップロードに失敗しました。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					await listUpdate();
				}
			}
		}

		/// <summary>
		/// ダウンロードボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void buttonDownload_Click(object sender, EventArgs e)
		{
			ListViewItem item = selectedItem();
			if (item != null)
			{
				using (SaveFileDialog dialog = new SaveFileDialog())
				{
					dialog.FileName = item.SubItems[1].Text;
					if (dialog.ShowDialog(this) == DialogResult.OK)
					{
						await cURL.RetrieveFileContentAsync(item.SubItems[0].Text, dialog.FileName);
					}
				}
			}
		}

		/// <summary>
		/// 削除ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void buttonDelete_Click(object sender, EventArgs e)
		{
			ListViewItem item = selectedItem();
			if (item != null && await cURL.DeleteFileAsync(item.SubItems[0].Text))
			{
				await listUpdate();
			}
		}

		/// <summary>
		/// 選択ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSelect_Click(object sender, EventArgs e)
		{
			ListViewItem item = selectedItem();
			if (item != null)
			{
				_selectedFileID = item.SubItems[0].Text;
				_selectedFilename = item.SubItems[1].Text;
				DialogResult = DialogResult.OK;
			}
		}
	}
}
