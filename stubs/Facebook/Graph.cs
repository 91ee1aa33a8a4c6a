// Stand-in of Facebook's Graph service: answers /me, /me/friends, app/scores, POST me/scores,
// feeds and app requests from a data file of the signed-in user and friends with scores
// (data/graph.json), plus what was posted while the program runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using UnityEngine;

namespace Facebook
{
	public class Graph
	{
		/// <summary>The data file (a setting).</summary>
		public static string DataPath = Path.Combine(AppContext.BaseDirectory, "Facebook", "data", "graph.json");

		readonly JsonObject me;
		readonly List<JsonObject> friends;
		readonly Dictionary<string, int> scores = new Dictionary<string, int>();
		public readonly List<string> Posts = new List<string>();
		public readonly List<string> Requests = new List<string>();

		public Graph()
		{
			// In this stub, every answer comes from the local JSON file at DataPath, read once
			// when constructed; the real Graph service answers over the network, and nothing here
			// does.
			JsonObject data = JsonNode.Parse(File.ReadAllText(DataPath)).AsObject();
			me = data["me"].AsObject();
			friends = data["friends"].AsArray().Select(f => f.AsObject()).ToList();
			foreach (JsonObject f in friends) { scores[(string)f["id"]] = (int)f["score"]; }
		}

		string MeId { get { return (string)me["id"]; } }

		public FBResult AccessToken()
		{
			return new FBResult(new JsonObject { ["is_logged_in"] = true, ["user_id"] = MeId }.ToJsonString());
		}

		public FBResult Answer(string query, HttpMethod method, WWWForm form)
		{
			string path = query.Split('?')[0].Trim('/');
			if (method == HttpMethod.POST && path == "me/scores" && form != null && form.fields.TryGetValue("score", out string score))
			{
				scores[MeId] = int.Parse(score);
				return new FBResult("{\"success\":true}");
			}
			if (method == HttpMethod.GET && path == "me")
			{
				// In this stub, the picture URL is a file URI under the data file's folder, where
				// the real service returns a web address.
				string picture = new Uri(Path.Combine(Path.GetDirectoryName(DataPath), (string)me["picture"])).AbsoluteUri;
				return new FBResult(new JsonObject
				{
					["id"] = MeId, ["name"] = (string)me["name"],
					["picture"] = new JsonObject { ["data"] = new JsonObject { ["url"] = picture } },
				}.ToJsonString());
			}
			if (method == HttpMethod.GET && path == "me/friends")
			{
				return new FBResult(new JsonObject
				{
					["data"] = new JsonArray(friends.Select(f => (JsonNode)User((string)f["id"])).ToArray()),
					["summary"] = new JsonObject { ["total_count"] = friends.Count },
				}.ToJsonString());
			}
			if (method == HttpMethod.GET && path == "app/scores")
			{
				return new FBResult(new JsonObject
				{
					["data"] = new JsonArray(scores.OrderByDescending(s => s.Value)
						.Select(s => (JsonNode)new JsonObject { ["score"] = s.Value, ["user"] = User(s.Key) }).ToArray()),
				}.ToJsonString());
			}
			return FBResult.Failed("unknown request " + method + " " + query);
		}

		JsonObject User(string id)
		{
			JsonObject who = id == MeId ? me : friends.First(f => (string)f["id"] == id);
			return new JsonObject { ["id"] = id, ["name"] = (string)who["name"] };
		}

		public FBResult Feed(string link, string linkName, string linkDescription)
		{
			Posts.Add(linkName + ": " + linkDescription + " " + link);
			return new FBResult(new JsonObject { ["id"] = MeId + "_" + Posts.Count }.ToJsonString());
		}

		public FBResult Request(string message, string title)
		{
			Requests.Add(title + ": " + message);
			return new FBResult(new JsonObject
			{
				["request"] = Requests.Count.ToString(),
				["to"] = new JsonArray(friends.Select(f => (JsonNode)(string)f["id"]).ToArray()),
			}.ToJsonString());
		}
	}
}
