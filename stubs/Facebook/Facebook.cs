// Stand-in of the Facebook SDK: FB, FBResult, the loader, IOSFacebook and its answers from a small
// Graph stand-in (Graph.cs). Nothing leaves this machine.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook
{
	public enum HttpMethod { GET, POST }

	public delegate void InitDelegate();
	public delegate void HideUnityDelegate(bool isGameShown);
	public delegate void FacebookDelegate(FBResult result);

	/// <summary>What FB hands each call on to.</summary>
	public interface IFacebook
	{
		bool IsLoggedIn { get; }
		void Login(string scope, FacebookDelegate callback);
		void Logout();
		void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm form);
		void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback);
		void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback);
	}

	/// <summary>Hands its platform's IFacebook to FB when it starts, then tells the game that FB is ready.</summary>
	public abstract class CompiledFacebookLoader : MonoBehaviour
	{
		protected abstract IFacebook fb { get; }

		void Start()
		{
			FB.LJ_Ready(fb);
			Destroy(this);
		}
	}

	public enum IfNotExist { AddNew, ReturnNull }

	/// <summary>Components of the one SDK object, kept across scenes.</summary>
	public static class FBComponentFactory
	{
		public static T GetComponent<T>(IfNotExist ifNotExist) where T : MonoBehaviour
		{
			GameObject go = GameObject.Find("UnityFacebookSDKPlugin");
			if (go == null)
			{
				if (ifNotExist == IfNotExist.ReturnNull) { return null; }
				go = new GameObject("UnityFacebookSDKPlugin");
				UnityEngine.Object.DontDestroyOnLoad(go);
			}
			T component = go.GetComponent<T>();
			return component == null && ifNotExist == IfNotExist.AddNew ? go.AddComponent<T>() : component;
		}
	}

	/// <summary>The iOS side of the SDK, answered here by the Graph stand-in.</summary>
	public class IOSFacebook : MonoBehaviour, IFacebook
	{
		/// <summary>Set by a test: the next login is cancelled by the player.</summary>
		public bool CancelLogin;
		public readonly Graph graph = new Graph();
		bool loggedIn;

		public bool IsLoggedIn { get { return loggedIn; } }

		public void Login(string scope, FacebookDelegate callback)
		{
			loggedIn = !CancelLogin;
			CancelLogin = false;
			callback?.Invoke(loggedIn ? graph.AccessToken() : new FBResult("{\"is_logged_in\":false}"));
		}

		public void Logout() { loggedIn = false; }

		public void API(string query, HttpMethod method, FacebookDelegate callback, WWWForm form)
		{
			callback?.Invoke(loggedIn ? graph.Answer(query, method, form) : FBResult.Failed("not logged in"));
		}

		public void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, FacebookDelegate callback)
		{
			callback?.Invoke(loggedIn ? graph.Request(message, title) : FBResult.Failed("not logged in"));
		}

		public void Feed(string toId, string link, string linkName, string linkCaption, string linkDescription, string picture, string mediaSource, string actionName, string actionLink, string reference, Dictionary<string, string[]> properties, FacebookDelegate callback)
		{
			callback?.Invoke(loggedIn ? graph.Feed(link, linkName, linkDescription) : FBResult.Failed("not logged in"));
		}
	}
}

public class FBResult
{
	public FBResult(string text) { Text = text; }
	internal static FBResult Failed(string error) { return new FBResult(null) { Error = error }; }

	public string Error { get; private set; }
	public string Text { get; }
	public Texture2D Texture { get { return null; } }
}

/// <summary>The SDK's entry: every call goes to the IFacebook that the loader handed in.</summary>
public static class FB
{
	static Facebook.IFacebook facebook;
	static Facebook.InitDelegate onInitComplete;

	public static bool IsInitialized { get { return facebook is UnityEngine.Object o && o; } }
	public static bool IsLoggedIn { get { return IsInitialized && facebook.IsLoggedIn; } }

	/// <summary>Adds the platform loader; when it starts, FB is initialised and onInitComplete runs.</summary>
	public static void Init(Facebook.InitDelegate onInitComplete, Facebook.HideUnityDelegate onHideUnity, string authResponse)
	{
		FB.onInitComplete = onInitComplete;
		// the platform's loader is the game's own class (IOSFacebookLoader), found by name as a plug-in
		Type loader = Array.Find(AppDomain.CurrentDomain.GetAssemblies(), a => a.GetType("Facebook.IOSFacebookLoader") != null)
			.GetType("Facebook.IOSFacebookLoader");
		GameObject go = Facebook.FBComponentFactory.GetComponent<Facebook.IOSFacebook>(Facebook.IfNotExist.AddNew).gameObject;
		if (go.GetComponent(loader) == null) { go.AddComponent(loader); }
	}

	internal static void LJ_Ready(Facebook.IFacebook fb)
	{
		facebook = fb;
		onInitComplete?.Invoke();
	}

	public static void Login(string scope, Facebook.FacebookDelegate callback) { facebook.Login(scope, callback); }
	public static void Logout() { facebook.Logout(); }
	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback) { API(query, method, callback, null); }
	public static void API(string query, Facebook.HttpMethod method, Facebook.FacebookDelegate callback, WWWForm formData)
	{
		facebook.API(query, method, callback, formData);
	}

	public static void AppRequest(string message, string[] to, List<object> filters, string[] excludeIds, int? maxRecipients, string data, string title, Facebook.FacebookDelegate callback)
	{
		facebook.AppRequest(message, to, filters, excludeIds, maxRecipients, data, title, callback);
	}

	public static void Feed(string toId = "", string link = "", string linkName = "", string linkCaption = "", string linkDescription = "", string picture = "", string mediaSource = "", string actionName = "", string actionLink = "", string reference = "", Dictionary<string, string[]> properties = null, Facebook.FacebookDelegate callback = null)
	{
		facebook.Feed(toId, link, linkName, linkCaption, linkDescription, picture, mediaSource, actionName, actionLink, reference, properties, callback);
	}
}
