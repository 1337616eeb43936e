// Stand-in for the Facebook SDK: a local session whose player logs in when asked, keeps posted scores, has no friends and answers dialogs as sent.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Text;
using UnityEngine;

public delegate void FacebookAsyncHandler(string error, object result);

[Flags]
public enum Permission : long
{
	PublicProfile = 1L << 0
}

public enum DialogType
{
	Requests,
	Feed
}

public class FacebookFacade
{
	private const string ERROR_NOT_LOGGED_IN = "not logged in";
	private const string ERROR_UNKNOWN_PATH = "unknown path";

	private static readonly FacebookFacade instance = new FacebookFacade();
	private readonly Dictionary<string, KeyValuePair<string, int>> scores = new Dictionary<string, KeyValuePair<string, int>>();

	public static FacebookFacade Instance
	{
		get { return instance; }
	}

	public static string Uid { get; set; } = "100000000000001";
	public static string Name { get; set; } = "Player";

	public bool IsLoggedIn { get; private set; }

	/// <summary>
	/// Login succeeds at once, with no dialog, and ignores the permissions asked for. A real
	/// Facebook login asks the player and can be cancelled or fail.
	/// </summary>
	public void Login(Permission permissions, FacebookAsyncHandler handler)
	{
		IsLoggedIn = true;
		Hashtable result = new Hashtable();
		result["access_token"] = "local-access-token-" + Uid;
		Answer(handler, null, result);
	}

	public void LogOut(FacebookAsyncHandler handler)
	{
		IsLoggedIn = false;
		Answer(handler, null, true);
	}

	public void PostScore(int score, FacebookAsyncHandler handler)
	{
		if (!IsLoggedIn)
		{
			Answer(handler, ERROR_NOT_LOGGED_IN, null);
			return;
		}
		scores[Uid] = new KeyValuePair<string, int>(Name, score);
		Answer(handler, null, true);
	}

	/// <summary>
	/// Answers at once with the parameter object's properties echoed back, and shows no dialog.
	/// </summary>
	public void ShowDialog(DialogType type, object parameters, FacebookAsyncHandler handler)
	{
		if (!IsLoggedIn)
		{
			Answer(handler, ERROR_NOT_LOGGED_IN, null);
			return;
		}
		Hashtable result = new Hashtable();
		foreach (PropertyInfo property in parameters.GetType().GetProperties())
			result[property.Name] = property.GetValue(parameters, null);
		Answer(handler, null, result);
	}

	public void FqlQuery(string fql, FacebookAsyncHandler handler)
	{
		if (!IsLoggedIn)
		{
			Answer(handler, ERROR_NOT_LOGGED_IN, null);
			return;
		}
		Answer(handler, null, new ArrayList());
	}

	public void Api(string graphPath, FacebookAsyncHandler handler)
	{
		if (!IsLoggedIn)
		{
			Answer(handler, ERROR_NOT_LOGGED_IN, null);
			return;
		}
		string[] parts = (graphPath ?? "").Trim('/').Split('/');
		string id = parts[0] == "me" ? Uid : parts[0];
		string edge = parts.Length > 1 ? parts[1] : null;
		if (parts.Length > 2 || id.Length == 0)
		{
			Answer(handler, ERROR_UNKNOWN_PATH, null);
			return;
		}
		if (edge == null)
		{
			if (id == Uid)
				Answer(handler, null, User(Uid, Name));
			else
				Answer(handler, ERROR_UNKNOWN_PATH, null);
			return;
		}
		switch (edge)
		{
			case "scores":
				ArrayList data = new ArrayList();
				foreach (KeyValuePair<string, KeyValuePair<string, int>> entry in scores)
				{
					if (entry.Key != id)
						continue;
					Hashtable score = new Hashtable();
					score["score"] = entry.Value.Value;
					score["user"] = User(entry.Key, entry.Value.Key);
					data.Add(score);
				}
				Hashtable scoresResult = new Hashtable();
				scoresResult["data"] = data;
				Answer(handler, null, scoresResult);
				break;
			// Gives a blank 50 by 50 texture, not the profile picture.
			case "picture":
				Answer(handler, null, new Texture2D(50, 50));
				break;
			// Always empty; on Facebook this edge lists the player's friends.
			case "friends":
				Hashtable friends = new Hashtable();
				friends["data"] = new ArrayList();
				Answer(handler, null, friends);
				break;
			default:
				Answer(handler, ERROR_UNKNOWN_PATH, null);
				break;
		}
	}

	public static string GetError(object result)
	{
		Hashtable table = result as Hashtable;
		if (table == null || !table.ContainsKey("error") || table["error"] == null)
			return null;
		return table["error"] as string ?? ToString(table["error"]);
	}

	public static string ToString(object result)
	{
		StringBuilder builder = new StringBuilder();
		Write(builder, result);
		return builder.ToString();
	}

	private static Hashtable User(string id, string name)
	{
		Hashtable user = new Hashtable();
		user["id"] = id;
		user["name"] = name;
		return user;
	}

	private static void Answer(FacebookAsyncHandler handler, string error, object result)
	{
		if (handler != null)
			handler(error, result);
	}

	private static void Write(StringBuilder builder, object value)
	{
		if (value == null)
		{
			builder.Append("null");
		}
		else if (value is string || value is char)
		{
			builder.Append('"').Append(value.ToString().Replace("\\", "\\\\").Replace("\"", "\\\"")).Append('"');
		}
		else if (value is bool)
		{
			builder.Append((bool)value ? "true" : "false");
		}
		else if (value is IFormattable && !(value is Enum))
		{
			builder.Append(((IFormattable)value).ToString(null, CultureInfo.InvariantCulture));
		}
		else if (value is IDictionary)
		{
			builder.Append('{');
			bool first = true;
			foreach (DictionaryEntry entry in (IDictionary)value)
			{
				if (!first)
					builder.Append(", ");
				first = false;
				Write(builder, entry.Key.ToString());
				builder.Append(": ");
				Write(builder, entry.Value);
			}
			builder.Append('}');
		}
		else if (value is IEnumerable)
		{
			builder.Append('[');
			bool first = true;
			foreach (object item in (IEnumerable)value)
			{
				if (!first)
					builder.Append(", ");
				first = false;
				Write(builder, item);
			}
			builder.Append(']');
		}
		else
		{
			builder.Append(value.ToString());
		}
	}
}
