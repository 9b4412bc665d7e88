/*
 * Uploads, deletes and downloads files through the /files endpoints under baseUrl, using the
 * apiKey and baseUrl held elsewhere in the partial class. Upload builds its own HttpClient and
 * sends a multipart form. Delete and download call RunHttpClientAsync and treat an empty body
 * string as failure. Each method reports success as a bool.
 */
using Nito.AsyncEx;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO;
using System.Dynamic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace GPTtuning
{
    partial class cURL
    {
        // ファイルを OpenAI API を使用してアップロードする
        public static async Task<bool> UploadFileAsync(string upload_file)
        {
            // Stays false on a non-success status, a reply without an id, or any exception caught
            // below.
            bool result = false;

            string url = baseUrl + "/files";
            string purpose = "fine-tune";

            try
            {
                // A new client is created and disposed on each call, so the Authorization header
                // belongs only to this request.
                using (var httpClient = new HttpClient())
                {
                    // HTTP ヘッダーの Authorization にAPIキーを設定する。
                    httpClient.DefaultRequestHeaders.Add("Authorization", "Bearer " + apiKey);

                    using (var form = new MultipartFormDataContent())
                    {
                        form.Add(new StringContent(purpose), "purpose");

                        using (var streamContent = new StreamContent(File.OpenRead(upload_file)))
                        {
                            // The path is reduced to its file name, so C:\data\train.jsonl is sent
                            // as train.jsonl.
                            var filename = System.IO.Path.GetFileName(upload_file);
                            streamContent.Headers.Add("Content-Disposition", "form-data; name=\"file\"; filename=\"" + filename + "\"");

                            form.Add(streamContent, "file", filename);

                            var response = await httpClient.PostAsync(url, form);

                            if (response.IsSuccessStatusCode == true)
                            {
                                var responseBody = await response.Content.ReadAsStringAsync();
                                dynamic obj = JsonConvert.DeserializeObject(responseBody);

                                // A success status alone is not enough: the JSON reply must also
                                // carry an id.
                                if (obj.id != null)
                                {
                                    result = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from a missing file, the network or JSON parsing are shown to the user,
                // and the method returns false.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return result;
        }

        // 指定 ID のファイルを削除する
        public static async Task<bool> DeleteFileAsync(string id)
        {
            bool result = false;

            var responseBody = await RunHttpClientAsync(baseUrl + "/files/" + id, null, HttpMethod.Delete, true);
            if (responseBody != "")
            {
                dynamic obj = JsonConvert.DeserializeObject(responseBody);
                // Only a reply whose object field is "file" is read, and result takes the reply's
                // deleted value, so deleted false returns false.
                if (obj.@object != null && obj.@object == "file")
                {
                    result = obj.deleted;
                }
            }

            return result;
        }

        // OpenAI API で使用するファイル ID を指定してファイルをダウンロードする
        public static async Task<bool> RetrieveFileContentAsync(string file_id, string output_file)
        {
            bool result = false;

            var responseBody = await RunHttpClientAsync(baseUrl + "/files/" + file_id + "/content", null, HttpMethod.Get, false);
            if (responseBody != "")
            {
                // Writes the body as text and replaces output_file if it already exists.
                System.IO.File.WriteAllText(output_file, responseBody);
                result = true;
            }

            return result;
        }
    }
}
