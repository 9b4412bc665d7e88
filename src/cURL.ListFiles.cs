/*
 * Lists the files uploaded to the API by sending a GET to the /files path under baseUrl through
 * RunHttpClientAsync, then copies each entry of the JSON response's data array into a ListFile.
 * Failures are shown to the user instead of being thrown, so callers always receive a list.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace GPTtuning
{
    internal partial class cURL
    {
        #region listfile
        /// <summary>
        /// OpenAIにアップロードされたファイル一覧を取得する
        /// </summary>
        public static async Task<List<ListFile>> GetListFilesAsync()
        {
            List<ListFile> listFiles = new List<ListFile>();

            string url = baseUrl + "/files";

            try
            {
                string result = await RunHttpClientAsync(url, null, HttpMethod.Get, true);

                // A null or empty response skips parsing and returns an empty list.
                if (!string.IsNullOrEmpty(result))
                {
                    dynamic fileResponse = JsonConvert.DeserializeObject(result);

                    // Only a response whose object field is "list" is read. Any other shape leaves
                    // the list empty.
                    if (fileResponse.@object != null && fileResponse.@object == "list")
                    {
                        for (int i = 0; i < fileResponse.data.Count; i++)
                        {
                            // Each dynamic JSON value is converted to its property's type here. A
                            // value that cannot convert throws into the catch below.
                            ListFile listFile = new ListFile()
                            {
                                id = fileResponse.data[i].id,
                                bytes = fileResponse.data[i].bytes,
                                created_at = fileResponse.data[i].created_at,
                                filename = fileResponse.data[i].filename,
                                purpose = fileResponse.data[i].purpose
                            };

                            listFiles.Add(listFile);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The list is still returned after an error, holding any entries added before the
                // failure.
                MessageBox.Show(ex.Message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return listFiles;
        }
        #endregion

    }
}
