using System.Drawing;
using System.Windows.Forms;

namespace GPTtuning
{
	partial class FormCreateFineTuningJob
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
			labelTrainingFile = new Label();
			labelModel = new Label();
			textBoxTrainingFile = new TextBox();
			buttonSelectTrainingFile = new Button();
			buttonCreate = new Button();
			textBoxSuffix = new TextBox();
			labelSuffix = new Label();
			comboBoxModel = new ComboBox();
			buttonClose = new Button();
			SuspendLayout();
			// 
			// labelTrainingFile
			// 
			labelTrainingFile.AutoSize = true;
			labelTrainingFile.Location = new Point(35, 27);
			labelTrainingFile.Name = "labelTrainingFile";
			labelTrainingFile.Size = new Size(163, 19);
			labelTrainingFile.TabIndex = 0;
			labelTrainingFile.Text = "トレーニングファイル(必須)";
			// 
			// labelModel
			// 
			labelModel.AutoSize = true;
			labelModel.Location = new Point(35, 117);
			labelModel.Name = "labelModel";
			labelModel.Size = new Size(79, 19);
			labelModel.TabIndex = 2;
			labelModel.Text = "ベースモデル";
			// 
			// textBoxTrainingFile
			// 
			textBoxTrainingFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			textBoxTrainingFile.ImeMode = ImeMode.Disable;
			textBoxTrainingFile.Location = new Point(39, 49);
			textBoxTrainingFile.Name = "textBoxTrainingFile";
			textBoxTrainingFile.ReadOnly = true;
			textBoxTrainingFile.Size = new Size(398, 27);
			textBoxTrainingFile.TabIndex = 0;
			// 
			// buttonSelectTrainingFile
			// 
			buttonSelectTrainingFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			buttonSelectTrainingFile.Location = new Point(443, 41);
			buttonSelectTrainingFile.Name = "buttonSelectTrainingFile";
			buttonSelectTrainingFile.Size = new Size(75, 40);
			buttonSelectTrainingFile.TabIndex = 1;
			buttonSelectTrainingFile.Text = "選択";
			buttonSelectTrainingFile.UseVisualStyleBackColor = true;
			buttonSelectTrainingFile.Click += buttonSelectTrainingFile_Click;
			// 
			// buttonCreate
			// 
			buttonCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			buttonCreate.Location = new Point(34, 303);
			buttonCreate.Name = "buttonCreate";
			buttonCreate.Size = new Size(112, 60);
			buttonCreate.TabIndex = 4;
			buttonCreate.Text = "作成開始";
			buttonCreate.UseVisualStyleBackColor = true;
			buttonCreate.Click += buttonCreate_Click;
			// 
			// textBoxSuffix
			// 
			textBoxSuffix.ImeMode = ImeMode.Disable;
			textBoxSuffix.Location = new Point(39, 229);
			textBoxSuffix.MaxLength = 40;
			textBoxSuffix.Name = "textBoxSuffix";
			textBoxSuffix.Size = new Size(364, 27);
			textBoxSuffix.TabIndex = 3;
			// 
			// labelSuffix
			// 
			labelSuffix.AutoSize = true;
			labelSuffix.Location = new Point(35, 207);
			labelSuffix.Name = "labelSuffix";
			labelSuffix.Size = new Size(323, 19);
			labelSuffix.TabIndex = 6;
			labelSuffix.Text = "サフィックス(オプション)   ※微調整モデル名に付きます";
			// 
			// comboBoxModel
			// 
			comboBoxModel.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxModel.FormattingEnabled = true;
			comboBoxModel.Items.AddRange(new object[] { "gpt-3.5-turbo" });
			comboBoxModel.Location = new Point(39, 139);
			comboBoxModel.Name = "comboBoxModel";
			comboBoxModel.Size = new Size(364, 27);
			comboBoxModel.TabIndex = 2;
			// 
			// buttonClose
			// 
			buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			buttonClose.DialogResult = DialogResult.Cancel;
			buttonClose.Location = new Point(406, 303);
			buttonClose.Name = "buttonClose";
			buttonClose.Size = new Size(112, 60);
			buttonClose.TabIndex = 7;
			buttonClose.Text = "閉じる";
			buttonClose.UseVisualStyleBackColor = true;
			// 
			// FormCreateFineTuningJob
			// 
			AutoScaleDimensions = new SizeF(9F, 19F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(554, 390);
			Controls.Add(buttonClose);
			Controls.Add(comboBoxModel);
			Controls.Add(textBoxSuffix);
			Controls.Add(labelSuffix);
			Controls.Add(buttonCreate);
			Controls.Add(buttonSelectTrainingFile);
			Controls.Add(textBoxTrainingFile);
			Controls.Add(labelModel);
			Controls.Add(labelTrainingFile);
			Font = new Font("Meiryo UI", 11.25F);
			Margin = new Padding(4, 5, 4, 5);
			MaximizeBox = false;
			MaximumSize = new Size(1024, 429);
			MinimizeBox = false;
			MinimumSize = new Size(570, 429);
			Name = "FormCreateFineTuningJob";
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "新しい微調整";
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion
		private Label labelTrainingFile;
		private Label labelModel;
		private TextBox textBoxTrainingFile;
		private Button buttonSelectTrainingFile;
		private Button buttonCreate;
		private TextBox textBoxSuffix;
		private Label labelSuffix;
		private ComboBox comboBoxModel;
		private Button buttonClose;
	}
}
