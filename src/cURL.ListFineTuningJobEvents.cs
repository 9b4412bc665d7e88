using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Linq;
using Microsoft.Win32;

namespace GPTtuning
{
    partial class cURL
    {
        public static string apiKey = "";
        /// <summary>
        /// The API address: OPENAI_BASE_URL when that is set, the real service otherwise.
        /// </summary>
        public static string baseUrl = Environment.GetEnvironmentVariable("OPENAI_BASE_URL") ?? "https://api.openai.com/v1";
        /// <summary>
        /// Pages through the job's event log with the "after" cursor and returns every event's
        /// message and created_at in the order received. The loop ends when a response carries
        /// has_more == false or a request fails.
        /// </summary>
        public static async Task<List<ListFineTuneEvent>> ListFineTuningJobEventsAsync(string fine_tune_id )
        {
            List<ListFineTuneEvent> fine_tune_events = new List<ListFineTuneEvent>();
            string last_id = "";
            while (true)
            {
                string apiUrl = baseUrl + "/fine_tuning/jobs/" + fine_tune_id + "/events";
                if (!string.IsNullOrEmpty(last_id))
                {
                    apiUrl = apiUrl + "?after=" + last_id;
                }
                string content = await cURL.RunHttpClientAsync(apiUrl, null, HttpMethod.Get, true);
                // An empty response means the request failed, and ends the paging.
                if ( content != "" )
                {
                    dynamic j = JsonConvert.DeserializeObject(content);
                    if ((j.@object != null) && (j.@object == "list"))
                    {
                        int i = 0;
                        while (i < j.data.Count)
                        {
                            ListFineTuneEvent fine_tune_event = new ListFineTuneEvent();
                            fine_tune_event.message = Convert.ToString(j.data[i].message);
                            // created_at is stored as a 32-bit int.
                            fine_tune_event.created_at = Convert.ToInt32(j.data[i].created_at);
                            // The last id of each page becomes the cursor for the next request, so
                            // the next page starts after it.
                            last_id = Convert.ToString(j.data[i].id);
                            fine_tune_events.Add(fine_tune_event);
                            i++;
                        }
                    }
                    if (j.has_more == false)
                    {
                        break;
                    }
                }
                else
                {
                    break;
                }
            }
            return fine_tune_events;
        }

        public static bool bError = false;
    }
}
