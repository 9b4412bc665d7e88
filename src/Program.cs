using System;
using System.IO;
using System.Windows.Forms;

namespace GPTtuning
{
	internal static class Program
	{
		/// <summary>
		/// アプリケーションのメイン エントリ ポイント
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Application.Run(new FormGPTtuning());
		}

		/// <summary>
		/// 応答のJSONを日時とともにログファイルに追記する
		/// </summary>
		/// <param name="log">応答のJSON</param>
		public static void LogSave(string log)
		{
			// The log file sits beside the executable like the settings file, for example
			// GPTtuning.exe becomes GPTtuning.log.
			string strLogFile = Path.ChangeExtension(Application.ExecutablePath, ".log");
			File.AppendAllText(strLogFile, DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss") + " " + log + Environment.NewLine);
		}

		/// <summary>
		/// Unix時間(秒)をローカル日時に変換する
		/// </summary>
		/// <param name="unixTime">Unix時間(秒)</param>
		public static DateTime FromUnixTime(long unixTime)
		{
			return DateTimeOffset.FromUnixTimeSeconds(unixTime).LocalDateTime;
		}
	}
}
