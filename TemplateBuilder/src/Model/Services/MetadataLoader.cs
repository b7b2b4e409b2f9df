/*
 * Loads the metadata model from a JSON file. The file is first validated against the metadata
 * schema stored in the resources, then read again and deserialized into Root. A schema mismatch or
 * malformed JSON throws MetadataException, and Root keeps its previous value in both cases.
 */
using Microsoft.Office.Tools.Ribbon;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Schema;
using System.Collections.Generic;
using TemplateBuilder.Model.Entities;
using Newtonsoft.Json;
using System.IO;
using TemplateBuilder.Properties;

namespace TemplateBuilder.Model.Services
{
    public class MetadataLoader
    {
        public MetadataObject Root { get; set; }

        public void LoadMetadataJson(string path)
        {
            if (!ValidateMetadataJSON(path))
                throw new MetadataException(ErrorType.METADATA_FILE_INVALID_STRUCTURE);
            using (StreamReader reader = new StreamReader(path))
            {
                string metadataStr = reader.ReadToEnd();

                Root = JsonConvert.DeserializeObject<MetadataObject>(metadataStr);
            }
        }

        private bool ValidateMetadataJSON(string path)
        {
            string tempMetadata = System.IO.File.ReadAllText(path);
            string tempMetadataSchema = Resources.metadata_schema;

            try
            {
                // The root of the file must be a JSON object; other input fails to parse and is
                // reported through the catch below.
                JObject metadata = JObject.Parse(tempMetadata);
                JSchema schema = JSchema.Parse(tempMetadataSchema);

                IList<string> errorMessages;
                bool valid = metadata.IsValid(schema, out errorMessages);

                return valid;
            }
            catch (JsonReaderException jsonReaderException)
            {
                throw new MetadataException(ErrorType.METADATA_FILE_INVALID_STRUCTURE + " " + jsonReaderException.Message);
            }
        }
    }
}
