using System;
using System.Windows.Forms;

namespace GPTtuning
{
	/// <summary>
	/// 微調整ジョブ作成フォーム
	/// </summary>
	public partial class FormCreateFineTuningJob : Form
	{
		/// <summary>
		/// トレーニングファイルID
		/// </summary>
		private string _fileID = "";

		/// <summary>
		/// 微調整ジョブID
		/// </summary>
		public string _fineTuningJobID = "";

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public FormCreateFineTuningJob()
		{
			InitializeComponent();

			// Index 0 is valid because the designer adds exactly one model, and DropDownList makes
			// it the only choice.
			comboBoxModel.SelectedIndex = 0;
		}

		/// <summary>
		/// トレーニングファイル選択ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonSelectTrainingFile_Click(object sender, EventArgs e)
		{
			using (FormFiles form = new FormFiles(true))
			{
				if (form.ShowDialog() == DialogResult.OK)
				{
					_fileID = form._selectedFileID;
					textBoxTrainingFile.Text = form._selectedFilename + "(" + form._selectedFileID + ")";
				}
			}
		}

		/// <summary>
		/// 作成開始ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void buttonCreate_Click(object sender, EventArgs e)
		{
			// トレーニングファイルが選択されていない時
			if (textBoxTrainingFile.Text == "")
			{
				MessageBox.Show(this, "トレーニングファイルが選択されていません。", Text, MessageBoxButtons.OK, MessageBoxIcon.Error );
				return;
			}
			// Validation checks only the display text, so _fileID is set whenever this line runs;
			// it is filled only together with that text after an OK from FormFiles.
			// The button stays disabled while the request runs, so a second click starts no second job.
			buttonCreate.Enabled = false;
			string id = await cURL.CreateFineTuneAsync(_fileID, comboBoxModel.Text, textBoxSuffix.Text);
			if (id != "")
			{
				// On an empty ID the field keeps its previous value, yet the dialog still closes
				// with OK.
				_fineTuningJobID = id;
			}
			DialogResult = DialogResult.OK;
		}
	}
}
