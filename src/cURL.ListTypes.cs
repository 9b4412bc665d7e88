/*
 * Plain field-only record types, one per kind of listed item (files, models, fine-tuning jobs and
 * their events), carrying no behaviour; the partial cURL class adds no members here.
 */
using System.Collections.Generic;
using System.Dynamic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace GPTtuning
{
    internal partial class cURL
    {
    }

    internal class ListFile
    {
        public string id;
        public int bytes;
        public int created_at;
        public string filename;
        public string purpose;
    }

    internal class ListModel
    {
        public string id;
        public int created;
        public string owned_by;
        public string root;
        public string parent;
    }

    internal class ListFineTuningJob
    {
        public string id;
        public string model;
        public int created_at;
        /// <summary>
        /// Nullable, unlike created_at, so a missing or null value stays null instead of reading as
        /// 0.
        /// </summary>
        public int? finished_at;
        public string fine_tuned_model;
        public string organization_id;
        public string status;
        public string validation_file;
        public string training_file;
        public int? n_epochs;
        public int? trained_tokens;
        /// <summary>
        /// Starts as an empty list, so an instance whose list was never filled yields zero items
        /// rather than null.
        /// </summary>
        public List<string> result_files = new List<string>();
    }

    internal class ListFineTuneEvent
    {
        public string message;
        public int created_at;
    }
}
