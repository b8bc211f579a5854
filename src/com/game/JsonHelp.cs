/*
 * Converts Vector3 values to and from SimpleJson objects keyed x, y and z, singly or as lists.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using SimpleJson;

namespace com.game
{
    class JsonHelp
    {
        public static Vector3 ToVector3(JsonObject jo)
        {
            // Convert.ToSingle accepts whatever numeric type the parser stored.
            return new Vector3(Convert.ToSingle(jo["x"]), Convert.ToSingle(jo["y"]), Convert.ToSingle(jo["z"]));
        }

        public static List<Vector3> ToVecter3List(JsonArray ja)
        {
            List<Vector3> list = new List<Vector3>();
            for (int i=0;i<ja.Count;i++)
            {
                // An element that is not a JsonObject becomes null and makes ToVector3 throw
                // NullReferenceException.
                list.Add(ToVector3(ja[i] as JsonObject));
            }
            return list;
        }
        public static JsonObject ToJson(Vector3 v)
        {
            JsonObject jo = new JsonObject();
            jo["x"] = v.x;
            jo["y"] = v.y;
            jo["z"] = v.z;
            return jo;
        }

        public static JsonArray ToJosnVector3List(List<Vector3> list)
        {
            JsonArray ja = new JsonArray();
            for (int i=0;i<list.Count;i++)
            {
                // Order is kept, so a round trip restores the list.
                ja.Add(ToJson(list[i]));
            }
            return ja;
        }
    }
}
