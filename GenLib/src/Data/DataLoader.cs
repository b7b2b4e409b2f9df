/*
 * Reads a JSON data file into a DataObject tree after checking it against a JSON schema held in
 * project resources. LoadDataJson must run before Root is read, and it reads the file twice: once
 * to validate, once to deserialize.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System.Collections.Generic;
using System.IO;

namespace GenLib.Data
{
    public class DataLoader
    {
        public DataObject Root { get; set; }
        private string Path { get; set; }

        public DataLoader(string path)
        {
            Path = path;
        }

        /// <summary>
        /// Loads data json file.
        /// </summary>
        public void LoadDataJson()
        {
            if (!ValidateDataJSON(Path))
            {
                throw new DataException(ErrorType.DATA_FILE_INVALID_STRUCTURE);
            }

            using (StreamReader r = new StreamReader(Path))
            {
                string json = r.ReadToEnd();
                Root = JsonConvert.DeserializeObject<DataObject>(json);
            }
        }

        /// <summary>
        /// Validates schema of data json file.
        /// </summary>
        /// <param name="path">Path to data json file.</param>
        private bool ValidateDataJSON(string path)
        {
            string json = File.ReadAllText(path);
            string schema = Properties.Resources.data_schema;

            try
            {
                JObject instance = JObject.Parse(json);
                JSchema jSchema = JSchema.Parse(schema);
                return instance.IsValid(jSchema, out IList<string> errors);
            }
            catch (JsonReaderException e)
            {
                // Malformed JSON becomes a DataException carrying the parser message; valid JSON
                // that breaks the schema returns false instead.
                throw new DataException(ErrorType.DATA_FILE_INVALID_STRUCTURE + " " + e.Message);
            }
        }
    }
}
