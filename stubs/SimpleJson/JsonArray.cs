// SimpleJson replacement: a JSON array, a list of values.
using System.Collections.Generic;

namespace SimpleJson
{
    public class JsonArray : List<object>
    {
        public JsonArray() { }

        public JsonArray(int capacity) : base(capacity) { }

        // The array's JSON text.
        public override string ToString()
        {
            return SimpleJson.SerializeObject(this);
        }
    }
}
