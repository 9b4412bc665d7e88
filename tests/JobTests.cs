using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GPTtuning.Stubs;
using Xunit;

namespace GPTtuning.Tests
{
	/// <summary>
	/// The jobs, through cURL as the forms call it, against the OpenAI API stand-in (stubs/).
	/// A failed request shows a message box, which would block the run: where a path shows one,
	/// ClosingMessageBoxes closes it.
	/// </summary>
	public class JobTests : IDisposable
	{
		const string Key = "sk-test";
		const string Good = "{\"messages\":[{\"role\":\"user\",\"content\":\"hello there\"},{\"role\":\"assistant\",\"content\":\"hi\"}]}\n";
		readonly OpenAIStub _stub;
		readonly string _folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

		public JobTests()
		{
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			_stub = new OpenAIStub(port, Key, 0.3);
			_stub.Start();
			Directory.CreateDirectory(_folder);
			cURL.baseUrl = "http://127.0.0.1:" + port + "/v1";
			cURL.apiKey = Key;
		}

		public void Dispose()
		{
			_stub.Stop();
			Directory.Delete(_folder, true);
		}

		async Task<string> Upload(string name, string text)
		{
			string path = Path.Combine(_folder, name);
			File.WriteAllText(path, text);
			Assert.True(await cURL.UploadFileAsync(path));
			return (await cURL.GetListFilesAsync()).Single(f => f.filename == name).id;
		}

		static async Task<ListFineTuningJob> WaitFor(string jobId, string status)
		{
			for (int i = 0; i < 100; i++)
			{
				var job = (await cURL.GetListFineTuningJobsAsync()).Single(j => j.id == jobId);
				if (job.status == status)
				{
					return job;
				}
				await Task.Delay(100);
			}
			throw new TimeoutException(jobId + " never became " + status);
		}

		/// <summary>
		/// Runs a call while another thread closes each message box it shows, and fails when the call
		/// has not ended after ten seconds.
		/// </summary>
		static async Task<T> ClosingMessageBoxes<T>(Func<Task<T>> call)
		{
			bool done = false;
			new Thread(() =>
			{
				while (!done)
				{
					foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
					{
						box.BeginInvoke((Action)box.Close);
					}
					Thread.Sleep(100);
				}
			}) { IsBackground = true }.Start();
			try
			{
				Task<T> task = call();
				Assert.Same(task, await Task.WhenAny(task, Task.Delay(10000)));
				return await task;
			}
			finally
			{
				done = true;
			}
		}

		[Fact]
		public async Task FilesAreUploadedListedDownloadedAndDeleted()
		{
			string id = await Upload("train.jsonl", Good);
			var file = (await cURL.GetListFilesAsync()).Single();
			Assert.Equal(("train.jsonl", Good.Length, "fine-tune"), (file.filename, file.bytes, file.purpose));

			string saved = Path.Combine(_folder, "saved.jsonl");
			Assert.True(await cURL.RetrieveFileContentAsync(id, saved));
			Assert.Equal(Good, File.ReadAllText(saved));

			Assert.True(await cURL.DeleteFileAsync(id));
			Assert.Empty(await cURL.GetListFilesAsync());
		}

		[Fact]
		public async Task UploadWithAWrongKeyFails()
		{
			cURL.apiKey = "sk-wrong";
			string path = Path.Combine(_folder, "train.jsonl");
			File.WriteAllText(path, Good);
			Assert.False(await cURL.UploadFileAsync(path));
		}

		[Fact]
		public async Task ACreatedJobSucceedsWithItsModelListed()
		{
			string file = await Upload("train.jsonl", Good);
			// Through the dialog, as the training file's 選択 leaves it: a double click on 作成開始
			// starts one job.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			string id;
			using (var form = new FormCreateFineTuningJob())
			{
				typeof(FormCreateFineTuningJob).GetField("_fileID", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, file);
				form.Controls["textBoxTrainingFile"].Text = "train.jsonl(" + file + ")";
				form.Controls["textBoxSuffix"].Text = "mybot";
				form.Show();
				var create = (Button)form.Controls["buttonCreate"];
				create.PerformClick();
				create.PerformClick();
				for (int i = 0; i < 100 && form.DialogResult != DialogResult.OK; i++)
				{
					await Task.Delay(100);
				}
				id = form._fineTuningJobID;
			}
			Assert.Single(await cURL.GetListFineTuningJobsAsync());

			var job = await WaitFor(id, "succeeded");
			Assert.Equal("ft:gpt-3.5-turbo:" + OpenAIStub.Organization + ":mybot:" + id, job.fine_tuned_model);
			Assert.True(job.trained_tokens > 0);
			Assert.NotNull(job.finished_at);
			Assert.Single(job.result_files);
			Assert.Contains(await cURL.GetListModelsAsync(), m => m.id == job.fine_tuned_model);
		}

		/// <summary>
		/// Jobs and events are listed across pages; a failed request shows its error and ends the
		/// paging.
		/// </summary>
		[Fact]
		public async Task JobsAndTheirEventsAreListedAcrossPagesUntilARequestFails()
		{
			string file = await Upload("train.jsonl", Good);
			var ids = new[]
			{
				await cURL.CreateFineTuneAsync(file, "gpt-3.5-turbo", "a"),
				await cURL.CreateFineTuneAsync(file, "gpt-3.5-turbo", "b"),
				await cURL.CreateFineTuneAsync(file, "gpt-3.5-turbo", "c")
			};
			Assert.True(ids.Length > OpenAIStub.PageSize);
			Assert.Equal(Enumerable.Reverse(ids), (await cURL.GetListFineTuningJobsAsync()).Select(j => j.id));

			await WaitFor(ids[0], "succeeded");
			var events = await cURL.ListFineTuningJobEventsAsync(ids[0]);
			Assert.Equal(4, events.Count);
			Assert.StartsWith("The job has successfully completed", events.First().message);
			Assert.StartsWith("Created fine-tuning job: " + ids[0], events.Last().message);

			cURL.apiKey = "sk-wrong";
			Assert.Empty(await ClosingMessageBoxes(cURL.GetListFineTuningJobsAsync));
			Assert.Empty(await ClosingMessageBoxes(() => cURL.ListFineTuningJobEventsAsync(ids[0])));
			Assert.True(cURL.bError);
		}

		[Fact]
		public async Task ACancelledJobStops()
		{
			string file = await Upload("train.jsonl", Good);
			string id = await cURL.CreateFineTuneAsync(file, "gpt-3.5-turbo", "");
			Assert.True(await cURL.CancelFineTuneAsync(id));

			await Task.Delay(800);
			var job = (await cURL.GetListFineTuningJobsAsync()).Single();
			Assert.Equal("cancelled", job.status);
			Assert.Null(job.fine_tuned_model);
		}

		[Fact]
		public async Task ADeletedModelLeavesTheModelList()
		{
			string file = await Upload("train.jsonl", Good);
			var job = await WaitFor(await cURL.CreateFineTuneAsync(file, "gpt-3.5-turbo", "x"), "succeeded");

			Assert.True(await cURL.DeleteFineTuneModelAsync(job.fine_tuned_model));
			Assert.DoesNotContain(await cURL.GetListModelsAsync(), m => m.id == job.fine_tuned_model);
		}

		/// <summary>
		/// The main list hides failed and cancelled jobs and those whose model was deleted, until the
		/// show-all box is checked; then a deleted model's row is marked "*".
		/// </summary>
		[Fact]
		public async Task TheMainListHidesEndedJobsUnlessAllAreShown()
		{
			string good = await Upload("train.jsonl", Good);
			string broken = await Upload("broken.jsonl", "not json\n");
			string kept = await cURL.CreateFineTuneAsync(good, "gpt-3.5-turbo", "kept");
			string deleted = await cURL.CreateFineTuneAsync(good, "gpt-3.5-turbo", "deleted");
			string failed = await cURL.CreateFineTuneAsync(broken, "gpt-3.5-turbo", "");
			string cancelled = await cURL.CreateFineTuneAsync(good, "gpt-3.5-turbo", "");
			await cURL.CancelFineTuneAsync(cancelled);
			await WaitFor(failed, "failed");
			await WaitFor(kept, "succeeded");
			await cURL.DeleteFineTuneModelAsync((await WaitFor(deleted, "succeeded")).fine_tuned_model);

			// Without a message loop here, the form's awaits must not go back to a WinForms context.
			WindowsFormsSynchronizationContext.AutoInstall = false;
			using (var form = new FormGPTtuning())
			{
				var list = (ListView)form.Controls["listViewFineTunes"];
				await form.listUpdate();
				Assert.Equal(new[] { kept }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

				// Checking the box refreshes the list by itself; the wait cursor ends with that refresh.
				((CheckBox)form.Controls["checkBox_ShowAllFineTune"]).Checked = true;
				for (int i = 0; i < 100 && form.Cursor != Cursors.Default; i++)
				{
					await Task.Delay(100);
				}
				var rows = list.Items.Cast<ListViewItem>().ToDictionary(i => i.Text, i => i.SubItems[3].Text);
				Assert.Equal(new[] { cancelled, deleted, failed, kept }.OrderBy(id => id), rows.Keys.OrderBy(id => id));
				Assert.Equal("*", rows[deleted]);
				Assert.Equal("", rows[kept]);
			}
		}
	}
}
