using System.Drawing;
using System.Windows.Forms;

namespace GPTtuning
{
	partial class FormFineTuneEvents
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			listViewEvents = new ListView();
			columnHeader_created_at = new ColumnHeader();
			columnHeader_message = new ColumnHeader();
			buttonUpdateList = new Button();
			buttonClose = new Button();
			timerUpdateList = new Timer(components);
			SuspendLayout();
			// 
			// listViewEvents
			// 
			listViewEvents.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewEvents.Columns.AddRange(new ColumnHeader[] { columnHeader_created_at, columnHeader_message });
			listViewEvents.FullRowSelect = true;
			listViewEvents.Location = new Point(13, 14);
			listViewEvents.Name = "listViewEvents";
			listViewEvents.Size = new Size(772, 300);
			listViewEvents.TabIndex = 0;
			listViewEvents.UseCompatibleStateImageBehavior = false;
			listViewEvents.View = View.Details;
			// 
			// columnHeader_created_at
			// 
			columnHeader_created_at.Text = "日時";
			columnHeader_created_at.Width = 170;
			// 
			// columnHeader_message
			// 
			columnHeader_message.Text = "メッセージ";
			columnHeader_message.Width = 580;
			// 
			// buttonUpdateList
			// 
			buttonUpdateList.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonUpdateList.Location = new Point(13, 330);
			buttonUpdateList.Name = "buttonUpdateList";
			buttonUpdateList.Size = new Size(112, 60);
			buttonUpdateList.TabIndex = 1;
			buttonUpdateList.Text = "更新";
			buttonUpdateList.UseVisualStyleBackColor = true;
			buttonUpdateList.Click += buttonUpdateList_Click;
			// 
			// buttonClose
			// 
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(673, 330);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(112, 60);
			buttonClose.TabIndex = 2;
			buttonClose.Text = "閉じる";
			buttonClose.UseVisualStyleBackColor = true;
			// 
			// timerUpdateList
			// 
			timerUpdateList.Interval = 10000;
			timerUpdateList.Tick += timerUpdateList_Tick;
			// 
			// FormFineTuneEvents
			// 
			AutoScaleDimensions = new SizeF(9F, 19F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(800, 405);
			Controls.Add(buttonClose);
			Controls.Add(buttonUpdateList);
			Controls.Add(listViewEvents);
			Font = new Font("Meiryo UI", 11.25F);
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(816, 444);
			Name = "FormFineTuneEvents";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "微調整イベント";
			Shown += FormFineTuneEvents_Shown;
			ResumeLayout(false);
		}

		#endregion
		private ListView listViewEvents;
		private ColumnHeader columnHeader_created_at;
		private ColumnHeader columnHeader_message;
		private Button buttonUpdateList;
		private Button buttonClose;
		private Timer timerUpdateList;
	}
}
