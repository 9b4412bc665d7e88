using System.Drawing;
using System.Windows.Forms;

namespace GPTtuning
{
	partial class FormFiles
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
			listViewFiles = new ListView();
			columnHeader_id = new ColumnHeader();
			columnHeader_filename = new ColumnHeader();
			columnHeader_bytes = new ColumnHeader();
			columnHeader_created_at = new ColumnHeader();
			columnHeader_purpose = new ColumnHeader();
			buttonUpload = new Button();
			buttonDownload = new Button();
			buttonDelete = new Button();
			buttonSelect = new Button();
			buttonClose = new Button();
			SuspendLayout();
			// 
			// listViewFiles
			// 
			listViewFiles.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			listViewFiles.Columns.AddRange(new ColumnHeader[] { columnHeader_id, columnHeader_filename, columnHeader_bytes, columnHeader_created_at, columnHeader_purpose });
			listViewFiles.FullRowSelect = true;
			listViewFiles.HideSelection = false;
			listViewFiles.Location = new Point(13, 14);
			listViewFiles.MultiSelect = false;
			listViewFiles.Name = "listViewFiles";
			listViewFiles.Size = new Size(772, 300);
			listViewFiles.TabIndex = 0;
			listViewFiles.UseCompatibleStateImageBehavior = false;
			listViewFiles.View = View.Details;
			// 
			// columnHeader_id
			// 
			columnHeader_id.Text = "ID";
			columnHeader_id.Width = 250;
			// 
			// columnHeader_filename
			// 
			columnHeader_filename.Text = "ファイル名";
			columnHeader_filename.Width = 150;
			// 
			// columnHeader_bytes
			// 
			columnHeader_bytes.Text = "バイト数";
			columnHeader_bytes.TextAlign = HorizontalAlignment.Right;
			columnHeader_bytes.Width = 80;
			// 
			// columnHeader_created_at
			// 
			columnHeader_created_at.Text = "作成日時";
			columnHeader_created_at.Width = 170;
			// 
			// columnHeader_purpose
			// 
			columnHeader_purpose.Text = "目的";
			columnHeader_purpose.Width = 110;
			// 
			// buttonUpload
			// 
			buttonUpload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonUpload.Location = new Point(13, 330);
			buttonUpload.Name = "buttonUpload";
			buttonUpload.Size = new Size(112, 60);
			buttonUpload.TabIndex = 1;
			buttonUpload.Text = "アップロード";
			buttonUpload.UseVisualStyleBackColor = true;
			buttonUpload.Click += buttonUpload_Click;
			// 
			// buttonDownload
			// 
			buttonDownload.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonDownload.Location = new Point(133, 330);
			buttonDownload.Name = "buttonDownload";
			buttonDownload.Size = new Size(112, 60);
			buttonDownload.TabIndex = 2;
			buttonDownload.Text = "ダウンロード";
			buttonDownload.UseVisualStyleBackColor = true;
			buttonDownload.Click += buttonDownload_Click;
			// 
			// buttonDelete
			// 
			buttonDelete.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonDelete.Location = new Point(253, 330);
			buttonDelete.Name = "buttonDelete";
			buttonDelete.Size = new Size(112, 60);
			buttonDelete.TabIndex = 3;
			buttonDelete.Text = "削除";
			buttonDelete.UseVisualStyleBackColor = true;
			buttonDelete.Click += buttonDelete_Click;
			// 
			// buttonSelect
			// 
			buttonSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonSelect.Location = new Point(553, 330);
			buttonSelect.Name = "buttonSelect";
			buttonSelect.Size = new Size(112, 60);
			buttonSelect.TabIndex = 4;
			buttonSelect.Text = "選択";
			buttonSelect.UseVisualStyleBackColor = true;
			buttonSelect.Click += buttonSelect_Click;
			// 
			// buttonClose
			// 
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(673, 330);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(112, 60);
			buttonClose.TabIndex = 5;
			buttonClose.Text = "閉じる";
			buttonClose.UseVisualStyleBackColor = true;
			// 
			// FormFiles
			// 
			AutoScaleDimensions = new SizeF(9F, 19F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(800, 405);
			Controls.Add(buttonClose);
			Controls.Add(buttonSelect);
			Controls.Add(buttonDelete);
			Controls.Add(buttonDownload);
			Controls.Add(buttonUpload);
			Controls.Add(listViewFiles);
			Font = new Font("Meiryo UI", 11.25F);
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MinimizeBox = false;
			MinimumSize = new Size(816, 444);
			Name = "FormFiles";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "トレーニングファイル";
			Shown += FormFiles_Shown;
			ResumeLayout(false);
		}

		#endregion
		private ListView listViewFiles;
		private ColumnHeader columnHeader_id;
		private ColumnHeader columnHeader_filename;
		private ColumnHeader columnHeader_bytes;
		private ColumnHeader columnHeader_created_at;
		private ColumnHeader columnHeader_purpose;
		private Button buttonUpload;
		private Button buttonDownload;
		private Button buttonDelete;
		private Button buttonSelect;
		private Button buttonClose;
	}
}
