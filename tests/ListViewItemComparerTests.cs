/*
 * Checks that the list view comparer orders rows by the text of the chosen column, even one past
 * the configured modes, by sorting sample rows with LINQ through a generic wrapper.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GPTtuning.Tests
{
	public class ListViewItemComparerTests
	{
		/// <summary>
		/// As the main form sets it up: one STRING mode for column 0, and a clicked column beyond it.
		/// </summary>
		[Fact]
		public void AClickedColumnSortsTheRowsByItsText()
		{
			var comparer = new ListViewItemComparer();
			comparer.ColumnModes = new ListViewItemComparer.ComparerMode[1] { ListViewItemComparer.ComparerMode.STRING };
			var rows = new[]
			{
				new ListViewItem(new[] { "a", "running" }),
				new ListViewItem(new[] { "b", "cancelled" }),
				new ListViewItem(new[] { "c", "succeeded" })
			};

			comparer.Column = 1;
			// The column 1 texts sort as cancelled, running, succeeded, so the first-column texts
			// come out b, a, c.
			Assert.Equal(new[] { "b", "a", "c" }, rows.OrderBy(r => r, Comparer(comparer)).Select(r => r.Text));
			comparer.Column = 0;
			Assert.Equal(new[] { "a", "b", "c" }, rows.OrderBy(r => r, Comparer(comparer)).Select(r => r.Text));
		}

		/// <summary>
		/// Adapts the comparer's Compare method into a generic comparer that OrderBy accepts.
		/// </summary>
		static System.Collections.Generic.IComparer<ListViewItem> Comparer(ListViewItemComparer comparer)
		{
			return System.Collections.Generic.Comparer<ListViewItem>.Create((x, y) => comparer.Compare(x, y));
		}
	}
}
