// SimpleJson replacement: a JSON object, a dictionary from names to values in the order they were added.
using System.Collections.Generic;

namespace SimpleJson
{
    public class JsonObject : Dictionary<string, object>
    {
        // The object's JSON text.
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }
}
