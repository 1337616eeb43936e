// Stand-ins for the outside services: the ad network, the analytics sink and the app store.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Stand-in for the Chartboost ad network: it has no ads, so every request fails.
public static class Chartboost
{
	public static event Action<string> didFailToLoadInterstitialEvent;
	public static event Action didFailToLoadMoreAppsEvent;

	public static void cacheInterstitial(string location)
	{
		Debug.Log("Chartboost: cacheInterstitial " + location);
		FailInterstitial(location);
	}

	public static void showInterstitial(string location)
	{
		Debug.Log("Chartboost: showInterstitial " + location);
		FailInterstitial(location);
	}

	public static bool hasCachedInterstitial(string location)
	{
		Debug.Log("Chartboost: hasCachedInterstitial " + location);
		return false;
	}

	public static void cacheMoreApps()
	{
		Debug.Log("Chartboost: cacheMoreApps");
		FailMoreApps();
	}

	public static void showMoreApps()
	{
		Debug.Log("Chartboost: showMoreApps");
		FailMoreApps();
	}

	private static void FailInterstitial(string location)
	{
		Action<string> handler = didFailToLoadInterstitialEvent;
		if (handler != null)
			handler(location);
	}

	private static void FailMoreApps()
	{
		Action handler = didFailToLoadMoreAppsEvent;
		if (handler != null)
			handler();
	}
}

// Stand-in for the Flurry analytics sink: it writes each event to the log.
public static class FlurryAgent
{
	public static void LogEvent(string eventName)
	{
		Debug.Log("Flurry: " + eventName);
	}

	public static void LogEvent(string eventName, Dictionary<string, string> parameters)
	{
		if (parameters == null || parameters.Count == 0)
		{
			LogEvent(eventName);
			return;
		}
		Debug.Log("Flurry: " + eventName + " {" + string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)) + "}");
	}
}

// Stand-in for the app store: it answers unpaid unless a test has said otherwise.
public static class AppStore
{
	public const string NOT_PAID = "PAYMENT_NOT_ALLOWED";

	private static bool paidForTests;
	private static readonly List<string> paidProducts = new List<string>();

	public static void SetPaidForTests(bool paid)
	{
		paidForTests = paid;
	}

	public static void RequestProduct(string productId, Action<bool, string> callback)
	{
		Debug.Log("AppStore: request " + productId + (paidForTests ? " (paid)" : " (" + NOT_PAID + ")"));
		if (paidForTests)
		{
			if (!paidProducts.Contains(productId))
				paidProducts.Add(productId);
			if (callback != null)
				callback(true, productId);
		}
		else if (callback != null)
		{
			callback(false, NOT_PAID);
		}
	}

	public static void RestorePurchases(Action<string[]> callback)
	{
		Debug.Log("AppStore: restore purchases (" + paidProducts.Count + " paid)");
		if (callback != null)
			callback(paidProducts.ToArray());
	}
}
