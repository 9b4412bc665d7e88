/*
 * Requests the model list from the /models endpoint with a GET and copies each entry of the JSON
 * reply into a ListModel, returning an empty list when the reply is empty or is not a list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace GPTtuning
{
    internal partial class cURL
    {
        public static async Task<List<ListModel>> GetListModelsAsync()
        {
            List<ListModel> listModels = new List<ListModel>();

            // The GET carries no body, so null is passed as the request content.
            string results = await RunHttpClientAsync(baseUrl + "/models", null, HttpMethod.Get, true);

            if (results != "")
            {
                dynamic listmodel = JsonConvert.DeserializeObject(results);
                // Only a reply whose top-level "object" field equals "list" is read, so any other
                // reply leaves the result empty.
                if (listmodel.@object != null && listmodel.@object == "list")
                {
                    for (int i = 0; i < listmodel.data.Count; i++)
                    {
                        ListModel listModel = new ListModel();
                        // Each field is copied by name from the matching entry in the "data"
                        // array.
                        listModel.id = listmodel.data[i].id;
                        listModel.created = listmodel.data[i].created;
                        listModel.owned_by = listmodel.data[i].owned_by;
                        listModel.root = listmodel.data[i].root;
                        listModel.parent = listmodel.data[i].parent;
                        listModels.Add(listModel);
                    }
                }

            }
            return listModels;
        }
    }
}
