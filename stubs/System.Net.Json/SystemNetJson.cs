// Stand-in for the System.Net.Json library, which no package registry serves: only the members
// that ERacunSenderMojeRacunHelper calls, handing the work on to Newtonsoft.Json.
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace System.Net.Json
{
    public abstract class JsonObject
    {
        protected JsonObject(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal abstract JToken Token { get; }

        /// <summary>The plain value of a string, number or boolean; the token itself otherwise.</summary>
        public object GetValue()
        {
            return Token is JValue value ? value.Value : Token;
        }

        internal static JsonObject Wrap(string name, JToken token)
        {
            return token is JObject obj ? new JsonObjectCollection(name, obj) : (JsonObject)new JsonTokenValue(name, token);
        }
    }

    public class JsonStringValue : JsonObject
    {
        private readonly string value;

        public JsonStringValue(string name, string value) : base(name)
        {
            this.value = value;
        }

        internal override JToken Token => new JValue(value);
    }

    internal class JsonTokenValue : JsonObject
    {
        private readonly JToken token;

        public JsonTokenValue(string name, JToken token) : base(name)
        {
            this.token = token;
        }

        internal override JToken Token => token;
    }

    public class JsonObjectCollection : JsonObject
    {
        private readonly JObject obj;

        public JsonObjectCollection() : this(null, new JObject())
        {
        }

        internal JsonObjectCollection(string name, JObject obj) : base(name)
        {
            this.obj = obj;
        }

        internal override JToken Token => obj;

        public void Add(JsonObject item)
        {
            obj[item.Name] = item.Token;
        }

        /// <summary>The member with that name, or null when there is none.</summary>
        public JsonObject this[string name] => obj.TryGetValue(name, out var token) ? Wrap(name, token) : null;

        public override string ToString()
        {
            return obj.ToString(Formatting.None);
        }
    }

    public class JsonTextParser
    {
        public JsonObject Parse(string text)
        {
            return JsonObject.Wrap(null, JToken.Parse(text));
        }
    }
}
