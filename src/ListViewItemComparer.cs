using System.Collections;
using System.Windows.Forms;

namespace GPTtuning
{
	/// <summary>
	/// ListViewの項目を列の文字列で並べ替える比較クラス
	/// </summary>
	public class ListViewItemComparer : IComparer
	{
		/// <summary>
		/// 列の比較方法
		/// </summary>
		public enum ComparerMode
		{
			STRING
		}

		/// <summary>
		/// 列ごとの比較方法(配列の範囲外の列は STRING)
		/// </summary>
		public ComparerMode[] ColumnModes;

		/// <summary>
		/// 並べ替える列
		/// </summary>
		public int Column = 0;

		/// <summary>
		/// 二つの項目を Column 列の文字列で比較する
		/// </summary>
		public int Compare(object x, object y)
		{
			// STRING is the only mode, so every column, in ColumnModes or beyond it, compares as text.
			return string.Compare(((ListViewItem)x).SubItems[Column].Text, ((ListViewItem)y).SubItems[Column].Text);
		}
	}
}
