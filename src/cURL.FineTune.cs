/*
 * Sends three fine-tuning requests to the API at baseUrl: delete a model, start a job from a
 * training file id, and cancel a job. Each method builds a URL, calls RunHttpClientAsync expecting
 * JSON, and treats an empty response string as failure.
 */
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json;

namespace GPTtuning
{
    internal partial class cURL
    {

        public static async Task<bool> DeleteFineTuneModelAsync(string model)
        {
            bool status = false;

            // The model name goes straight into the path, with force=true added as a query
            // parameter.
            string url = $"{baseUrl}/models/{model}?force=true";
            string resultstr = await RunHttpClientAsync(url, null, HttpMethod.Delete, bJsonResponse:true);

            if (resultstr != "")
            {
                dynamic json = JsonConvert.DeserializeObject(resultstr);
                // Only a reply whose object field is "model" is read, and its deleted flag becomes
                // the result; any other reply returns false.
                if (json.@object != null && json.@object == "model")
                {
                    status = json.deleted;
                }
            }

            return status;
        }

        public static async Task<string> CreateFineTuneAsync(string training_file_id, string model, string suffix)
        {
            string id = "";

            string url = $"{baseUrl}/fine_tuning/jobs";
            // The property names become the JSON keys, giving
            // {"training_file":...,"model":...,"suffix":...}.
            var data = new
            {
                training_file = training_file_id,
                model = model,
                suffix = suffix
            };

            var postData = JsonConvert.SerializeObject(data);
            string resultstr = await RunHttpClientAsync(url, postData, HttpMethod.Post, bJsonResponse:true);

            if (resultstr != "")
            {
                dynamic json = JsonConvert.DeserializeObject(resultstr);
                // A reply with no id leaves the empty string, which signals failure to the caller.
                if (json.id != null)
                {
                    id = json.id;
                }
            }

            return id;
        }

        public static async Task<bool> CancelFineTuneAsync(string fine_tune_id)
        {
            bool status = false;

            string url = $"{baseUrl}/fine_tuning/jobs/{fine_tune_id}/cancel";
            string resultstr = await RunHttpClientAsync(url, null, HttpMethod.Post, bJsonResponse:true);
            if (resultstr != "")
            {
                dynamic json = JsonConvert.DeserializeObject(resultstr);
                // Success requires the returned job to report status "cancelled"; any other status
                // returns false.
                if (json.status != null && json.status == "cancelled") 
                { 
                    status = true; 
                }
            }

            return status;
        }
    }
}
