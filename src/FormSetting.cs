/*
 * Settings dialog that keeps an OpenAI API key and an optional email in a JSON file next to the
 * executable. On load it fills the two text boxes from that file when it exists. Save writes both
 * values back, applies the key to cURL.apiKey and closes the dialog with OK.
 */
using System;
using Newtonsoft.Json;
using System.IO;
using System.Windows.Forms;

namespace GPTtuning
{
    public class FormSetting : Form
    {
        System.ComponentModel.IContainer components;
        Button buttonSave;
        System.Windows.Forms.TextBox textBoxOpenAI_ApiKey;
        Label labelOpenAI_ApiKey;
        System.Windows.Forms.TextBox textBoxChatAgent_Email;
        Label label1;
        RichTextBox richTextBox1;
        RichTextBox richTextBox2;
        Button buttonClose;
        public FormSetting()
        {
            InitializeComponent();
        }
        private void richTextBox_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Both read-only rich text boxes share this handler, which passes the clicked link
            // text to Process.Start.
            System.Diagnostics.Process.Start(e.LinkText);
        }
        private void buttonSave_Click(object sender, EventArgs e)
        {
            var param = new { OpenAI_ApiKey = textBoxOpenAI_ApiKey.Text, ChatAgent_Email = textBoxChatAgent_Email.Text };
            cURL.apiKey = textBoxOpenAI_ApiKey.Text;
            var contents = JsonConvert.SerializeObject(param, Formatting.Indented);
            // The file name is the executable path with its extension swapped, e.g.
            // C:\app\GPTtuning.exe becomes C:\app\GPTtuning.json; the load handler derives the
            // same path.
            var jsonPath = Path.ChangeExtension(System.Windows.Forms.Application.ExecutablePath, ".json");
            File.WriteAllText(jsonPath, contents);
            MessageBox.Show("保存しました。", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            // On a modal dialog, setting DialogResult closes the form and makes ShowDialog return
            // OK.
            DialogResult = DialogResult.OK;
        }
        private void FormSetting_Load(object sender, EventArgs e)
        {
            var jsonPath = Path.ChangeExtension(System.Windows.Forms.Application.ExecutablePath, ".json");
            if (File.Exists(jsonPath))
            {
                dynamic obj = JsonConvert.DeserializeObject(File.ReadAllText(jsonPath));
                // A missing or empty value leaves the text box unchanged.
                if (!string.IsNullOrEmpty(System.Convert.ToString(obj.OpenAI_ApiKey)))
                {
                    textBoxOpenAI_ApiKey.Text = System.Convert.ToString(obj.OpenAI_ApiKey);
                }
                if (!string.IsNullOrEmpty(System.Convert.ToString(obj.ChatAgent_Email)))
                {
                    textBoxChatAgent_Email.Text = System.Convert.ToString(obj.ChatAgent_Email);
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// The Close button has no click handler; its DialogResult of Cancel closes the dialog.
        /// </summary>
        void InitializeComponent()
        {
            buttonSave = new System.Windows.Forms.Button();
            textBoxOpenAI_ApiKey = new System.Windows.Forms.TextBox();
            labelOpenAI_ApiKey = new System.Windows.Forms.Label();
            textBoxChatAgent_Email = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            richTextBox1 = new System.Windows.Forms.RichTextBox();
            richTextBox2 = new System.Windows.Forms.RichTextBox();
            buttonClose = new System.Windows.Forms.Button();
            SuspendLayout();
            // 
            // buttonSave
            // 
            buttonSave.Anchor = AnchorStyles.Bottom;
            buttonSave.Location = new System.Drawing.Point(40, 410);
            buttonSave.Name = "buttonSave";
            buttonSave.Size = new System.Drawing.Size(112, 60);
            buttonSave.TabIndex = 3;
            buttonSave.Text = "保存";
            buttonSave.UseVisualStyleBackColor = true;
            buttonSave.Click += new EventHandler(buttonSave_Click);
            // 
            // textBoxOpenAI_ApiKey
            // 
            textBoxOpenAI_ApiKey.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxOpenAI_ApiKey.ImeMode = ImeMode.Disable;
            textBoxOpenAI_ApiKey.Location = new System.Drawing.Point(40, 62);
            textBoxOpenAI_ApiKey.MaxLength = 64;
            textBoxOpenAI_ApiKey.Name = "textBoxOpenAI_ApiKey";
            textBoxOpenAI_ApiKey.Size = new System.Drawing.Size(517, 27);
            textBoxOpenAI_ApiKey.TabIndex = 1;
            // 
            // labelOpenAI_ApiKey
            // 
            labelOpenAI_ApiKey.AutoSize = true;
            labelOpenAI_ApiKey.Location = new System.Drawing.Point(36, 40);
            labelOpenAI_ApiKey.Name = "labelOpenAI_ApiKey";
            labelOpenAI_ApiKey.Size = new System.Drawing.Size(161, 19);
            labelOpenAI_ApiKey.TabIndex = 6;
            labelOpenAI_ApiKey.Text = "OpenAI APIキー(必須)";
            // 
            // textBoxChatAgent_Email
            // 
            textBoxChatAgent_Email.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            textBoxChatAgent_Email.ImeMode = ImeMode.Disable;
            textBoxChatAgent_Email.Location = new System.Drawing.Point(40, 250);
            textBoxChatAgent_Email.MaxLength = 64;
            textBoxChatAgent_Email.Name = "textBoxChatAgent_Email";
            textBoxChatAgent_Email.Size = new System.Drawing.Size(517, 27);
            textBoxChatAgent_Email.TabIndex = 2;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(36, 228);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(318, 19);
            label1.TabIndex = 8;
            label1.Text = "チャットエージェントのアカウントのメールアドレス(任意)";
            // 
            // richTextBox1
            // 
            richTextBox1.BorderStyle = BorderStyle.None;
            richTextBox1.Location = new System.Drawing.Point(40, 95);
            richTextBox1.Name = "richTextBox1";
            richTextBox1.ReadOnly = true;
            richTextBox1.Size = new System.Drawing.Size(517, 121);
            richTextBox1.TabIndex = 10;
            richTextBox1.TabStop = false;
            richTextBox1.Text = "GPTの微調整にはOpenAIのAPIキーが必要です。\nOpenAIのAPIキーは、次のページからアカウントを作成後入手して下さい。\nhttps://platform.openai.com/account/api-keys ";
            richTextBox1.LinkClicked += richTextBox_LinkClicked;
            // 
            // richTextBox2
            // 
            richTextBox2.BorderStyle = BorderStyle.None;
            richTextBox2.Location = new System.Drawing.Point(40, 283);
            richTextBox2.Name = "richTextBox2";
            richTextBox2.ReadOnly = true;
            richTextBox2.Size = new System.Drawing.Size(517, 121);
            richTextBox2.TabIndex = 11;
            richTextBox2.TabStop = false;
            richTextBox2.Text = "微調整前にトレーニングファイル(jsonlファイル)の検証をおこなうためには\n次のサイト(チャットエージェント)のアカウントを作成したメールアドレスが必要です。\nhttps://validator.example";
            richTextBox2.LinkClicked += richTextBox_LinkClicked;
            // 
            // buttonClose
            // 
            buttonClose.Anchor = AnchorStyles.Bottom;
            buttonClose.DialogResult = DialogResult.Cancel;
            buttonClose.Location = new System.Drawing.Point(445, 410);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(112, 60);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "閉じる";
            buttonClose.UseVisualStyleBackColor = true;
            // 
            // FormSetting
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(594, 505);
            Controls.Add(buttonClose);
            Controls.Add(richTextBox2);
            Controls.Add(richTextBox1);
            Controls.Add(textBoxChatAgent_Email);
            Controls.Add(label1);
            Controls.Add(textBoxOpenAI_ApiKey);
            Controls.Add(labelOpenAI_ApiKey);
            Controls.Add(buttonSave);
            Font = new System.Drawing.Font("Meiryo UI", 11.25F);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 5, 4, 5);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormSetting";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "設定";
            Load += new EventHandler(FormSetting_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
