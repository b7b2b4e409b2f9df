/*
 * Stand-in for Newtonsoft.Json.Schema, which is served only under the AGPL or a paid licence: the
 * members the project calls, handing the validation on to NJsonSchema.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace Newtonsoft.Json.Schema
{
    public class JSchema
    {
        private JSchema(NJsonSchema.JsonSchema schema)
        {
            Schema = schema;
        }

        internal NJsonSchema.JsonSchema Schema { get; }

        public static JSchema Parse(string json) => new JSchema(NJsonSchema.JsonSchema.FromJsonAsync(json).GetAwaiter().GetResult());
    }

    public static class SchemaExtensions
    {
        public static bool IsValid(this JToken source, JSchema schema, out IList<string> errorMessages)
        {
            errorMessages = schema.Schema.Validate(source).Select(error => error.ToString()).ToList();
            return errorMessages.Count == 0;
        }
    }
}
