// A stand-in for the OpenAI API, not the real service: an HttpListener on 127.0.0.1 that serves
// only the /v1 requests that GPTtuning's cURL class sends, with the JSON fields that it reads.
// Its state lives in memory and is computed from what it receives. Start it alone with
// "mono OpenAIStub.exe PORT API_KEY [STEP_SECONDS]", or in-process with new OpenAIStub(...).Start().
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GPTtuning.Stubs
{
	public class OpenAIStub
	{
		/// <summary>
		/// Jobs and events are listed in pages of this many items.
		/// </summary>
		public const int PageSize = 2;
		public const string Organization = "org-local";

		class StoredFile
		{
			public JObject info;
			public byte[] content;
		}

		class Job
		{
			public JObject info;
			public DateTime created;
			public List<JObject> events = new List<JObject>();
		}

		readonly HttpListener _listener = new HttpListener();
		readonly string _apiKey;
		readonly double _stepSeconds;
		readonly object _lock = new object();
		readonly List<JObject> _models = new List<JObject>();
		readonly List<StoredFile> _files = new List<StoredFile>();
		readonly List<Job> _jobs = new List<Job>();

		public OpenAIStub(int port, string apiKey, double stepSeconds)
		{
			_apiKey = apiKey;
			_stepSeconds = stepSeconds;
			_listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			foreach (var id in new[] { "gpt-3.5-turbo", "babbage-002", "davinci-002" })
			{
				_models.Add(new JObject { ["id"] = id, ["created"] = Now(), ["owned_by"] = "system" });
			}
		}

		public static void Main(string[] args)
		{
			var stub = new OpenAIStub(int.Parse(args[0]), args[1], args.Length > 2 ? double.Parse(args[2]) : 5);
			stub.Start();
			Console.WriteLine("OpenAI API stand-in: http://127.0.0.1:" + args[0] + "/v1");
			Thread.Sleep(Timeout.Infinite);
		}

		public void Start()
		{
			_listener.Start();
			new Thread(() =>
			{
				while (_listener.IsListening)
				{
					HttpListenerContext context;
					try
					{
						context = _listener.GetContext();
					}
					catch (Exception)
					{
						return;
					}
					Serve(context);
				}
			}) { IsBackground = true }.Start();
		}

		public void Stop()
		{
			_listener.Close();
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		static string NewId(string prefix)
		{
			return prefix + Guid.NewGuid().ToString("N").Substring(0, 24);
		}

		void Serve(HttpListenerContext context)
		{
			var request = context.Request;
			int status = 200;
			object reply;
			try
			{
				lock (_lock)
				{
					if (request.Headers["Authorization"] != "Bearer " + _apiKey)
					{
						status = 401;
						reply = Error("Incorrect API key provided.");
					}
					else
					{
						reply = Route(request, ref status);
					}
				}
			}
			catch (Exception ex)
			{
				status = 400;
				reply = Error(ex.Message);
			}
			byte[] body = reply as byte[] ?? Encoding.UTF8.GetBytes(((JToken)reply).ToString(Formatting.None));
			context.Response.StatusCode = status;
			context.Response.ContentType = reply is byte[] ? "application/octet-stream" : "application/json";
			context.Response.ContentLength64 = body.Length;
			context.Response.OutputStream.Write(body, 0, body.Length);
			context.Response.Close();
		}

		static JObject Error(string message)
		{
			return new JObject { ["error"] = new JObject { ["message"] = message, ["type"] = "invalid_request_error" } };
		}

		static JObject NotFound(ref int status, string message)
		{
			status = 404;
			return Error(message);
		}

		object Route(HttpListenerRequest request, ref int status)
		{
			string method = request.HttpMethod;
			// Only the after cursor is read and the limit parameter is ignored, so a page always
			// holds PageSize items, unlike the OpenAI API, which takes a limit and defaults to 20
			// items a page.
			string after = request.QueryString["after"];
			foreach (var job in _jobs)
			{
				Advance(job);
			}
			var match = Regex.Match(request.Url.AbsolutePath, "^/v1/(models|files|fine_tuning/jobs)(?:/([^/]+))?(?:/(content|cancel|events))?$");
			string id = Uri.UnescapeDataString(match.Groups[2].Value);
			string what = match.Groups[1].Value + (match.Groups[2].Success ? "/{id}" : "") + (match.Groups[3].Success ? "/" + match.Groups[3].Value : "");
			switch (method + " " + what)
			{
				case "GET models":
					return List(_models, false);
				case "DELETE models/{id}":
					var model = _models.FirstOrDefault(m => (string)m["id"] == id && (string)m["owned_by"] == Organization);
					if (model == null)
					{
						return NotFound(ref status, "The model '" + id + "' does not exist or is not yours to delete.");
					}
					_models.Remove(model);
					return new JObject { ["id"] = id, ["object"] = "model", ["deleted"] = true };
				case "GET files":
					return List(_files.Select(f => f.info).ToList(), false);
				case "POST files":
					return Upload(request);
				case "DELETE files/{id}":
				case "GET files/{id}/content":
					var file = _files.FirstOrDefault(f => (string)f.info["id"] == id);
					if (file == null)
					{
						return NotFound(ref status, "No such file: " + id);
					}
					if (method == "GET")
					{
						return file.content;
					}
					_files.Remove(file);
					return new JObject { ["id"] = id, ["object"] = "file", ["deleted"] = true };
				case "POST fine_tuning/jobs":
					return Create(request, ref status);
				case "GET fine_tuning/jobs":
					return Page(Enumerable.Reverse(_jobs).Select(j => j.info).ToList(), after);
				case "POST fine_tuning/jobs/{id}/cancel":
				case "GET fine_tuning/jobs/{id}/events":
					var found = _jobs.FirstOrDefault(j => (string)j.info["id"] == id);
					if (found == null)
					{
						return NotFound(ref status, "No such fine-tuning job: " + id);
					}
					if (method == "GET")
					{
						return Page(Enumerable.Reverse(found.events).ToList(), after);
					}
					string jobStatus = (string)found.info["status"];
					if (jobStatus != "validating_files" && jobStatus != "running")
					{
						status = 400;
						return Error("Job has already completed: " + jobStatus);
					}
					Finish(found, "cancelled", "Fine-tuning job cancelled.", DateTime.UtcNow);
					return found.info;
			}
			return NotFound(ref status, "Unknown request: " + method + " " + request.Url.AbsolutePath);
		}

		static JObject List(List<JObject> items, bool hasMore)
		{
			return new JObject { ["object"] = "list", ["data"] = new JArray(items), ["has_more"] = hasMore };
		}

		/// <summary>
		/// One page of newest-first items, starting after the item whose id is the "after" cursor.
		/// </summary>
		static JObject Page(List<JObject> items, string after)
		{
			int start = 0;
			if (!string.IsNullOrEmpty(after))
			{
				start = items.FindIndex(i => (string)i["id"] == after) + 1;
				if (start == 0)
				{
					start = items.Count;
				}
			}
			var page = items.Skip(start).Take(PageSize).ToList();
			return List(page, start + page.Count < items.Count);
		}

		JObject Upload(HttpListenerRequest request)
		{
			var content = new StreamContent(request.InputStream);
			content.Headers.ContentType = MediaTypeHeaderValue.Parse(request.ContentType);
			var parts = content.ReadAsMultipartAsync().Result.Contents;
			string purpose = null;
			string filename = null;
			byte[] data = null;
			foreach (var part in parts)
			{
				var disposition = part.Headers.ContentDisposition;
				if (disposition.Name.Trim('"') == "purpose")
				{
					purpose = part.ReadAsStringAsync().Result;
				}
				else if (disposition.Name.Trim('"') == "file")
				{
					filename = disposition.FileName.Trim('"');
					data = part.ReadAsByteArrayAsync().Result;
				}
			}
			if (purpose == null || data == null)
			{
				throw new InvalidDataException("The form needs the fields purpose and file.");
			}
			return AddFile(filename, purpose, data);
		}

		JObject AddFile(string filename, string purpose, byte[] data)
		{
			var info = new JObject
			{
				["id"] = NewId("file-"),
				["bytes"] = data.Length,
				["created_at"] = Now(),
				["filename"] = filename,
				["purpose"] = purpose
			};
			_files.Add(new StoredFile { info = info, content = data });
			return info;
		}

		JObject Create(HttpListenerRequest request, ref int status)
		{
			JObject body;
			using (var reader = new StreamReader(request.InputStream, Encoding.UTF8))
			{
				body = JObject.Parse(reader.ReadToEnd());
			}
			string trainingFile = (string)body["training_file"];
			string model = (string)body["model"];
			if (!_files.Any(f => (string)f.info["id"] == trainingFile))
			{
				status = 400;
				return Error("Invalid file ID: " + trainingFile);
			}
			if (!_models.Any(m => (string)m["id"] == model && (string)m["owned_by"] == "system"))
			{
				status = 400;
				return Error("Model " + model + " is not available for fine-tuning.");
			}
			var job = new Job
			{
				created = DateTime.UtcNow,
				info = new JObject
				{
					["id"] = NewId("ftjob-"),
					["model"] = model,
					["created_at"] = Now(),
					["finished_at"] = null,
					["fine_tuned_model"] = null,
					["organization_id"] = Organization,
					["result_files"] = new JArray(),
					["status"] = "validating_files",
					["validation_file"] = null,
					["training_file"] = trainingFile,
					["hyperparameters"] = new JObject { ["n_epochs"] = 1 },
					["trained_tokens"] = null,
					["suffix"] = (string)body["suffix"] ?? ""
				}
			};
			_jobs.Add(job);
			AddEvent(job, "Created fine-tuning job: " + job.info["id"], job.created);
			AddEvent(job, "Validating training file: " + trainingFile, job.created);
			return job.info;
		}

		static void AddEvent(Job job, string message, DateTime at)
		{
			job.events.Add(new JObject
			{
				["id"] = NewId("ftevent-"),
				["created_at"] = new DateTimeOffset(at).ToUnixTimeSeconds(),
				["message"] = message
			});
		}

		static void Finish(Job job, string status, string message, DateTime at)
		{
			job.info["status"] = status;
			job.info["finished_at"] = new DateTimeOffset(at).ToUnixTimeSeconds();
			AddEvent(job, message, at);
		}

		/// <summary>
		/// Moves a job on by the time passed since it was created: validating_files, then running
		/// after one step, then succeeded after two. A finished job no longer moves.
		/// </summary>
		void Advance(Job job)
		{
			// Unlike the OpenAI API, a job goes from validating_files straight to running with no
			// queued state, and it ends on a timer rather than when real training finishes.
			DateTime validated = job.created.AddSeconds(_stepSeconds);
			DateTime trained = job.created.AddSeconds(2 * _stepSeconds);
			if ((string)job.info["status"] == "validating_files" && validated <= DateTime.UtcNow)
			{
				var file = _files.FirstOrDefault(f => (string)f.info["id"] == (string)job.info["training_file"]);
				string fault = file == null ? "the file was deleted" : JsonLinesFault(file.content);
				if (fault != null)
				{
					Finish(job, "failed", "Training file " + job.info["training_file"] + " is not valid: " + fault, validated);
					return;
				}
				job.info["status"] = "running";
				// This count comes from the regex in Tokens, not from the model's tokenizer that
				// the OpenAI API uses for trained_tokens.
				job.info["trained_tokens"] = Tokens(file.content);
				AddEvent(job, "Fine-tuning job started", validated);
			}
			if ((string)job.info["status"] == "running" && trained <= DateTime.UtcNow)
			{
				string name = "ft:" + job.info["model"] + ":" + Organization + ":" + job.info["suffix"] + ":" + job.info["id"];
				job.info["fine_tuned_model"] = name;
				_models.Add(new JObject { ["id"] = name, ["created"] = Now(), ["owned_by"] = Organization });
				// The result file holds one summary row, unlike the OpenAI API's result file,
				// which holds training metrics for each step.
				string results = "job,fine_tuned_model,trained_tokens\n" + job.info["id"] + "," + name + "," + job.info["trained_tokens"] + "\n";
				var result = AddFile("step_metrics.csv", "fine-tune-results", Encoding.UTF8.GetBytes(results));
				((JArray)job.info["result_files"]).Add(result["id"]);
				Finish(job, "succeeded", "The job has successfully completed", trained);
			}
		}

		/// <summary>
		/// Says why a training file is not JSON lines (one JSON object a line), or null when it is.
		/// </summary>
		static string JsonLinesFault(byte[] content)
		{
			// Only checks that each non-blank line parses as a JSON object, unlike the OpenAI API,
			// which also checks the chat format of each example.
			string[] lines = Encoding.UTF8.GetString(content).Split('\n');
			int count = 0;
			for (int i = 0; i < lines.Length; i++)
			{
				if (lines[i].Trim() == "")
				{
					continue;
				}
				try
				{
					JObject.Parse(lines[i]);
					count++;
				}
				catch (JsonException ex)
				{
					return "line " + (i + 1) + " is not a JSON object (" + ex.Message + ")";
				}
			}
			return count == 0 ? "the file holds no examples" : null;
		}

		/// <summary>
		/// Counts the training text's tokens: each word and each other non-blank character.
		/// </summary>
		static int Tokens(byte[] content)
		{
			return Regex.Matches(Encoding.UTF8.GetString(content), @"\w+|[^\w\s]").Count;
		}
	}
}
