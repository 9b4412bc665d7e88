using System;
using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;

using System.Security.Cryptography;
using System.Security.Policy;
using Newtonsoft.Json.Bson;
using System.Windows.Forms;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;
using System.IO.Compression;

namespace GPTtuning
{
    partial class cURL
    {
        //returns list of all Fine tune jobs this API calls
        public static async Task<List<ListFineTuningJob>> GetListFineTuningJobsAsync()
        {
            List <ListFineTuningJob> ret = new List<ListFineTuningJob>();
            string last_id = "";//start with first

            do
            {
                string url = baseUrl + "/fine_tuning/jobs";
                // The first request has no cursor, and later ones continue after the last job
                // already collected.
                if (last_id != "") url = url + "?after=" + last_id;// Continue on

                // The final argument true is passed through to RunHttpClientAsync unchanged.
                var responsejson = await RunHttpClientAsync(url, null, HttpMethod.Get,true);// Call GET OpenAI FindTune jobs

                if (responsejson != "")//an empty response means the request failed
                {
                    // The parsed JObject is used through dynamic, so members such as @object, data
                    // and has_more are resolved at run time.
                    dynamic responseDictionary = JsonConvert.DeserializeObject<dynamic>(responsejson);
                    //watch out our schema looks likes this:
                    /*             "object": "list",
                                        "data": [
                                            {
                                            "object": "fine_tuning.job",
                                            "id": "ftjob-xx",
                                            "model": "gpt-3.5-turbo-0125",
                                            "created_at": 1702677598,
                                            "finished_at": 1702680142,
                                            "fine_tuned_model": "ft:xx:ClientName:ChatwithDataGPT:8VevNcVi",
                                            "organization_id": "org-xx",
                                            "result_files": [
                                                "file-xx"
                                            ],
                                            "status": "succeeded",
                                            "validation_file": null,
                                            "training_file": "file-xx",
                                            "hyperparameters": {
                                                "n_epochs": 1
                                            },
                                            "trained_tokens": 457150
                                            } */

                    if (responseDictionary.@object != null && responseDictionary.@object == "list")
                    {
                        int i = 0;
                        
                        // A page whose data array is empty adds nothing, but the request still
                        // uses the previous cursor.
                        while (i < responseDictionary.data.Count)
                        {

                            var job = new ListFineTuningJob();


                            job.id = (string)responseDictionary.data[i]["id"];
                            // After the loop over this page, last_id holds the id of the page's
                            // final job, which becomes the "after" cursor for the next request.
                            last_id = (string)responseDictionary.data[i]["id"];// remember for the next page
                            job.model = (string)responseDictionary.data[i]["model"];
                            // Unix seconds, for example 1702677598, fit in an int, so the plain
                            // cast holds for current timestamps.
                            job.created_at = (int)responseDictionary.data[i]["created_at"];// 1702677598
                            // The nullable cast maps a JSON null, as on jobs that have not
                            // finished, to null instead of throwing.
                            job.finished_at = (int?)responseDictionary.data[i]["finished_at"];//1702680142

                            job.fine_tuned_model = (string)responseDictionary.data[i]["fine_tuned_model"];
                            job.organization_id = (string)responseDictionary.data[i]["organization_id"];

                            // Copies result_files only when the key is present, so the field keeps
                            // its default otherwise.
                            if (responseDictionary.data[i]["result_files"] != null)
                                job.result_files = responseDictionary.data[i]["result_files"].ToObject<List<string>>();

                            job.status = (string)responseDictionary.data[i]["status"];
                            job.validation_file = (string)responseDictionary.data[i]["validation_file"];
                            job.training_file = (string)responseDictionary.data[i]["training_file"];

                            // Only an integer n_epochs is copied, so any other value or a missing
                            // hyperparameters object leaves n_epochs unset.
                            if (responseDictionary.data[i]?.hyperparameters?.n_epochs?.Type == JTokenType.Integer)
                                job.n_epochs = (int?)responseDictionary.data[i]["hyperparameters"]["n_epochs"];// 1

                            job.trained_tokens = (int?)responseDictionary.data[i]["trained_tokens"];//457150
                            ret.Add(job);//collect into return variable list
                            i++;
                        }
                    }

                    // Besides a failed request, the loop ends only when has_more is exactly false;
                    // every other case, including a missing has_more, requests another page.
                    if (responseDictionary.has_more == false)//if has_more element false then we are done
                        break;
                }
                else
                    break;// a failed request ends the paging

            } while (true);

            return ret;
        }
    }
}
