/*
 * Sends one HTTP request authorized with apiKey and returns the response body as text, or an empty
 * string on failure. An exception, a non-success status or a JSON body with an error object each
 * produce a message that is shown in a message box and recorded in bError.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GPTtuning
{
    internal partial class cURL 
    {
        private static async Task<string> RunHttpClientAsync(string url, string requestContent, HttpMethod method, bool bJsonResponse = true)
        {
            string output = "";
            string err = "";
            try
            {
                using (var httpClient = new HttpClient())
                {
                    // A new client is built per call, so the bearer header is added exactly once
                    // for each request.
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + apiKey);

                    HttpResponseMessage response = null;

                    // A method other than GET, POST or DELETE leaves response null, so reading
                    // IsSuccessStatusCode throws and the catch reports that exception's message.
                    if (method == HttpMethod.Get)
                    {
                        response = await httpClient.GetAsync(url);
                    }
                    else if (method == HttpMethod.Post)
                    {
                        if (requestContent != null)
                        {
                            var content = new StringContent(requestContent, Encoding.UTF8, "application/json");
                            response = await httpClient.PostAsync(url, content);
                        }
                        else
                        {
                            // A POST without content sends no body and no JSON content type.
                            response = await httpClient.PostAsync(url, null);
                        }
                    }
                    else if (method == HttpMethod.Delete)
                    {
                        response = await httpClient.DeleteAsync(url);
                    }

                    if (response.IsSuccessStatusCode)
                    {
                        output = await response.Content.ReadAsStringAsync();
                        if (bJsonResponse)
                        {
                            Program.LogSave(output);
                            dynamic result = JsonConvert.DeserializeObject(output);
                            // A success status can still carry an error object; type X with
                            // message Y becomes "X(Y)".
                            if (result.error != null)
                            {
                                err = (string)result.error.type + "(" + (string)result.error.message + ")";
                            }
                        }
                    }
                    else
                    {
                        err = "HTTP error: " + response.StatusCode.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                err = ex.Message;
            }

            if (err != "")
            {
                MessageBox.Show(err, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Clearing output makes a failed call return an empty string even when a body was
                // already read.
                output = "";
                bError = true;
            }
            else
            {
                bError = false;
            }
            return output;
        }
    }
}
