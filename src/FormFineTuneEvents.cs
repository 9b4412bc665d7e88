using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GPTtuning
{
	/// <summary>
	/// 微調整イベント表示フォーム
	/// </summary>
	public partial class FormFineTuneEvents : Form
	{
		/// <summary>
		/// 微調整ジョブID
		/// </summary>
		private string _fineTuningJobID;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="fineTuningJobID">微調整ジョブID</param>
		/// <param name="bAutoUpdate">表示中に一覧を自動更新する時 true</param>
		public FormFineTuneEvents(string fineTuningJobID, bool bAutoUpdate)
		{
			InitializeComponent();

			_fineTuningJobID = fineTuningJobID;
			// The timer interval comes from the designer (10000 ms), as the main form's timer does.
			timerUpdateList.Enabled = bAutoUpdate;
		}

		/// <summary>
		/// イベント一覧の更新
		/// </summary>
		private async Task listUpdate()
		{
			Cursor = Cursors.WaitCursor;
			listViewEvents.Items.Clear();

			List<ListFineTuneEvent> events = await cURL.ListFineTuningJobEventsAsync(_fineTuningJobID);
			foreach (var ev in events)
			{
				string created_at = Program.FromUnixTime(ev.created_at).ToString("yyyy/MM/dd HH:mm:ss");
				listViewEvents.Items.Add(new ListViewItem(new string[] { created_at, ev.message }));
			}
			Cursor = Cursors.Default;
		}

		/// <summary>
		/// フォーム表示
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void FormFineTuneEvents_Shown(object sender, EventArgs e)
		{
			await listUpdate();
		}

		/// <summary>
		/// 更新ボタンクリック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void buttonUpdateList_Click(object sender, EventArgs e)
		{
			await listUpdate();
		}

		/// <summary>
		/// 自動更新タイマー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private async void timerUpdateList_Tick(object sender, EventArgs e)
		{
			await listUpdate();
		}
	}
}
