using System.Drawing;
using System.Windows.Forms;

namespace GPTtuning
{
    partial class FormGPTtuning
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormGPTtuning));
            listViewFineTunes = new ListView();
            columnHeader_id = new ColumnHeader();
            columnHeader_status = new ColumnHeader();
            columnHeader_fine_tuned_model = new ColumnHeader();
            columnHeader_deleted = new ColumnHeader();
            columnHeader_model = new ColumnHeader();
            columnHeader_created_at = new ColumnHeader();
            columnHeader_finished_at = new ColumnHeader();
            columnHeader_result_files = new ColumnHeader();
            columnHeader_organization_id = new ColumnHeader();
            columnHeader_training_file = new ColumnHeader();
            columnHeader_validation_file = new ColumnHeader();
            columnHeader_n_epochs = new ColumnHeader();
            columnHeader_trained_tokens = new ColumnHeader();
            contextMenuStrip1 = new ContextMenuStrip(components);
            CopyToClipboard_ToolStripMenuItem = new ToolStripMenuItem();
            Cancel_ToolStripMenuItem = new ToolStripMenuItem();
            Event_ToolStripMenuItem = new ToolStripMenuItem();
            Delete_ToolStripMenuItem = new ToolStripMenuItem();
            buttonUpdateList = new Button();
            buttonClose = new Button();
            checkBox_ShowAllFineTune = new CheckBox();
            buttonCreate = new Button();
            buttonSetting = new Button();
            timerUpdateList = new System.Windows.Forms.Timer(components);
            checkBox_autoUpdateList = new CheckBox();
            buttonOpenPlayground = new Button();
            buttonUsage = new Button();
            contextMenuStrip1.SuspendLayout();
            SuspendLayout();
            // 
            // listViewFineTunes
            // 
            listViewFineTunes.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            listViewFineTunes.Columns.AddRange(new ColumnHeader[] { columnHeader_id, columnHeader_status, columnHeader_fine_tuned_model, columnHeader_deleted, columnHeader_model, columnHeader_created_at, columnHeader_finished_at, columnHeader_result_files, columnHeader_organization_id, columnHeader_training_file, columnHeader_validation_file, columnHeader_n_epochs, columnHeader_trained_tokens });
            listViewFineTunes.ContextMenuStrip = contextMenuStrip1;
            listViewFineTunes.FullRowSelect = true;
            listViewFineTunes.HideSelection = false;
            listViewFineTunes.Location = new Point(13, 14);
            listViewFineTunes.Margin = new Padding(4, 5, 4, 5);
            listViewFineTunes.MultiSelect = false;
            listViewFineTunes.Name = "listViewFineTunes";
            listViewFineTunes.Size = new Size(716, 360);
            listViewFineTunes.Sorting = SortOrder.Ascending;
            listViewFineTunes.TabIndex = 0;
            listViewFineTunes.UseCompatibleStateImageBehavior = false;
            listViewFineTunes.View = View.Details;
            listViewFineTunes.ColumnClick += listViewFineTunes_ColumnClick;
            // 
            // columnHeader_id
            // 
            columnHeader_id.Text = "ID";
            // 
            // columnHeader_status
            // 
            columnHeader_status.Text = "状態";
            columnHeader_status.Width = 110;
            // 
            // columnHeader_fine_tuned_model
            // 
            columnHeader_fine_tuned_model.Text = "微調整モデル名";
            columnHeader_fine_tuned_model.Width = 156;
            // 
            // columnHeader_deleted
            // 
            columnHeader_deleted.Text = "削除";
            // 
            // columnHeader_model
            // 
            columnHeader_model.Text = "モデル";
            columnHeader_model.Width = 115;
            // 
            // columnHeader_created_at
            // 
            columnHeader_created_at.Text = "作成日時";
            columnHeader_created_at.Width = 124;
            // 
            // columnHeader_finished_at
            // 
            columnHeader_finished_at.Text = "完了日時";
            columnHeader_finished_at.Width = 120;
            // 
            // columnHeader_result_files
            // 
            columnHeader_result_files.Text = "結果ファイル";
            // 
            // columnHeader_organization_id
            // 
            columnHeader_organization_id.Text = "組織ID";
            // 
            // columnHeader_training_file
            // 
            columnHeader_training_file.Text = "トレーニングファイル";
            // 
            // columnHeader_validation_file
            // 
            columnHeader_validation_file.Text = "検証ファイル";
            // 
            // columnHeader_n_epochs
            // 
            columnHeader_n_epochs.Text = "エポック数";
            // 
            // columnHeader_trained_tokens
            // 
            columnHeader_trained_tokens.Text = "トレーニングトークン数";
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new ToolStripItem[] { CopyToClipboard_ToolStripMenuItem, Cancel_ToolStripMenuItem, Event_ToolStripMenuItem, Delete_ToolStripMenuItem });
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new Size(186, 92);
            // 
            // CopyToClipboard_ToolStripMenuItem
            // 
            CopyToClipboard_ToolStripMenuItem.Name = "CopyToClipboard_ToolStripMenuItem";
            CopyToClipboard_ToolStripMenuItem.Size = new Size(185, 22);
            CopyToClipboard_ToolStripMenuItem.Text = "微調整モデル名のコピー";
            CopyToClipboard_ToolStripMenuItem.Click += CopyToClipboard_ToolStripMenuItem_Click;
            // 
            // Cancel_ToolStripMenuItem
            // 
            Cancel_ToolStripMenuItem.Name = "Cancel_ToolStripMenuItem";
            Cancel_ToolStripMenuItem.Size = new Size(185, 22);
            Cancel_ToolStripMenuItem.Text = "微調整の中止";
            Cancel_ToolStripMenuItem.Click += Cancel_ToolStripMenuItem_Click;
            // 
            // Event_ToolStripMenuItem
            // 
            Event_ToolStripMenuItem.Name = "Event_ToolStripMenuItem";
            Event_ToolStripMenuItem.Size = new Size(185, 22);
            Event_ToolStripMenuItem.Text = "微調整イベントの表示";
            Event_ToolStripMenuItem.Click += Event_ToolStripMenuItem_Click;
            // 
            // Delete_ToolStripMenuItem
            // 
            Delete_ToolStripMenuItem.Name = "Delete_ToolStripMenuItem";
            Delete_ToolStripMenuItem.Size = new Size(185, 22);
            Delete_ToolStripMenuItem.Text = "微調整モデルの削除";
            Delete_ToolStripMenuItem.Click += Delete_ToolStripMenuItem_Click;
            // 
            // buttonUpdateList
            // 
            buttonUpdateList.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonUpdateList.Location = new Point(377, 425);
            buttonUpdateList.Margin = new Padding(4, 5, 4, 5);
            buttonUpdateList.Name = "buttonUpdateList";
            buttonUpdateList.Size = new Size(112, 60);
            buttonUpdateList.TabIndex = 5;
            buttonUpdateList.Text = "更新";
            buttonUpdateList.UseVisualStyleBackColor = true;
            buttonUpdateList.Click += buttonUpdateList_Click;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonClose.Location = new Point(617, 425);
            buttonClose.Margin = new Padding(4, 5, 4, 5);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(112, 60);
            buttonClose.TabIndex = 8;
            buttonClose.Text = "終了";
            buttonClose.UseVisualStyleBackColor = true;
            buttonClose.Click += buttonClose_Click;
            // 
            // checkBox_ShowAllFineTune
            // 
            checkBox_ShowAllFineTune.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            checkBox_ShowAllFineTune.AutoSize = true;
            checkBox_ShowAllFineTune.Location = new Point(13, 382);
            checkBox_ShowAllFineTune.Name = "checkBox_ShowAllFineTune";
            checkBox_ShowAllFineTune.Size = new Size(388, 23);
            checkBox_ShowAllFineTune.TabIndex = 1;
            checkBox_ShowAllFineTune.Text = "削除された微調整モデルやキャンセルされた微調整を表示する";
            checkBox_ShowAllFineTune.UseVisualStyleBackColor = true;
            checkBox_ShowAllFineTune.CheckedChanged += checkBox_ShowAllFineTune_CheckedChanged;
            // 
            // buttonCreate
            // 
            buttonCreate.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonCreate.Location = new Point(133, 425);
            buttonCreate.Margin = new Padding(4, 5, 4, 5);
            buttonCreate.Name = "buttonCreate";
            buttonCreate.Size = new Size(112, 60);
            buttonCreate.TabIndex = 3;
            buttonCreate.Text = "新しい微調整\r\n";
            buttonCreate.UseVisualStyleBackColor = true;
            buttonCreate.Click += buttonCreate_Click;
            // 
            // buttonSetting
            // 
            buttonSetting.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonSetting.Location = new Point(13, 425);
            buttonSetting.Margin = new Padding(4, 5, 4, 5);
            buttonSetting.Name = "buttonSetting";
            buttonSetting.Size = new Size(112, 60);
            buttonSetting.TabIndex = 2;
            buttonSetting.Text = "設定";
            buttonSetting.UseVisualStyleBackColor = true;
            buttonSetting.Click += buttonSetting_Click;
            // 
            // timerUpdateList
            // 
            timerUpdateList.Interval = 10000;
            timerUpdateList.Tick += timerUpdateList_Tick;
            // 
            // checkBox_autoUpdateList
            // 
            checkBox_autoUpdateList.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            checkBox_autoUpdateList.AutoSize = true;
            checkBox_autoUpdateList.Location = new Point(549, 486);
            checkBox_autoUpdateList.Name = "checkBox_autoUpdateList";
            checkBox_autoUpdateList.Size = new Size(58, 23);
            checkBox_autoUpdateList.TabIndex = 6;
            checkBox_autoUpdateList.Text = "自動";
            checkBox_autoUpdateList.UseVisualStyleBackColor = true;
            checkBox_autoUpdateList.Visible = false;
            checkBox_autoUpdateList.CheckedChanged += checkBox_autoUpdateList_CheckedChanged;
            // 
            // buttonOpenPlayground
            // 
            buttonOpenPlayground.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            buttonOpenPlayground.Location = new Point(253, 425);
            buttonOpenPlayground.Margin = new Padding(4, 5, 4, 5);
            buttonOpenPlayground.Name = "buttonOpenPlayground";
            buttonOpenPlayground.Size = new Size(112, 60);
            buttonOpenPlayground.TabIndex = 4;
            buttonOpenPlayground.Text = "Playground";
            buttonOpenPlayground.UseVisualStyleBackColor = true;
            buttonOpenPlayground.Click += buttonOpenPlayground_Click;
            // 
            // buttonUsage
            // 
            buttonUsage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonUsage.Location = new Point(497, 425);
            buttonUsage.Margin = new Padding(4, 5, 4, 5);
            buttonUsage.Name = "buttonUsage";
            buttonUsage.Size = new Size(112, 60);
            buttonUsage.TabIndex = 7;
            buttonUsage.Text = "使い方";
            buttonUsage.UseVisualStyleBackColor = true;
            buttonUsage.Click += buttonUsage_Click;
            // 
            // FormGPTtuning
            // 
            AutoScaleDimensions = new SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(744, 509);
            Controls.Add(buttonUsage);
            Controls.Add(buttonOpenPlayground);
            Controls.Add(buttonSetting);
            Controls.Add(buttonCreate);
            Controls.Add(checkBox_ShowAllFineTune);
            Controls.Add(buttonUpdateList);
            Controls.Add(checkBox_autoUpdateList);
            Controls.Add(buttonClose);
            Controls.Add(listViewFineTunes);
            Font = new Font("Meiryo UI", 11.25F);
            Icon = (Icon)resources.GetObject("$this.Icon");
            Margin = new Padding(4, 5, 4, 5);
            MinimumSize = new Size(760, 436);
            Name = "FormGPTtuning";
            SizeGripStyle = SizeGripStyle.Show;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "GPTチューニング";
            Load += FormGPTtuning_Load;
            Shown += FormGPTtuning_Shown;
            contextMenuStrip1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private ListView listViewFineTunes;
        private Button buttonUpdateList;
        private Button buttonClose;
        private ColumnHeader columnHeader_model;
        private ColumnHeader columnHeader_fine_tuned_model;
        private ColumnHeader columnHeader_status;
        private ColumnHeader columnHeader_id;
        private ColumnHeader columnHeader_created_at;
        private ColumnHeader columnHeader_finished_at;
        private CheckBox checkBox_ShowAllFineTune;
        private ColumnHeader columnHeader_n_epochs;
        private ColumnHeader columnHeader_organization_id;
        private ColumnHeader columnHeader_result_files;
        private ColumnHeader columnHeader_validation_file;
        private ColumnHeader columnHeader_training_file;
        private ColumnHeader columnHeader_trained_tokens;
        private Button buttonCreate;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem Cancel_ToolStripMenuItem;
        private ToolStripMenuItem Event_ToolStripMenuItem;
        private ToolStripMenuItem Delete_ToolStripMenuItem;
        private ToolStripMenuItem CopyToClipboard_ToolStripMenuItem;
        private Button buttonSetting;
        private System.Windows.Forms.Timer timerUpdateList;
        private CheckBox checkBox_autoUpdateList;
        private ColumnHeader columnHeader_deleted;
        private Button buttonOpenPlayground;
        private Button buttonUsage;
    }
}
