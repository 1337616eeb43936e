using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class StartTests
{
	class Host : MonoBehaviour { }

	[Fact]
	public void TheLogoSceneSignsInAndGoesOnToTheMainMenuLayer()
	{
		GameRunner.Start();
		Assert.Equal("MainMenu", Application.loadedLevelName);
		Assert.Equal("MainMenu", LayerManager.GetLastLayer().Name);
		Assert.True(Social.localUser.authenticated);
		Assert.NotNull(GameObject.Find("MainManager"));
	}

	[Fact]
	public void StoredValuesSurviveAFreshLoadOfTheSameFile()
	{
		GameRunner.Start();
		StorageManager.Instance.SetAmountCoins(1234);
		StorageManager.Instance.SetMusicState(0);
		StorageManager.Instance.SetRankingName(2, "ANA");
		PlayerPrefs.Save();
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Assert.Equal(1234, StorageManager.Instance.GetAmountCoins());
		Assert.Equal(0, StorageManager.Instance.GetMusicState());
		Assert.Equal("ANA", StorageManager.Instance.GetRankingName(2));
		Assert.Equal(1, StorageManager.Instance.GetSoundEffectState());
	}

	[Fact]
	public void LayersStackOnTopAndComeOffByIndex()
	{
		GameRunner.Start();
		int count = LayerManager.Count;
		Layer popup = LayerManager.InsertLayer(count, "Popup", (GameObject)Resources.Load("Cameras/Camera-ModalPopup"), true);
		Assert.Equal(count + 1, LayerManager.Count);
		Assert.Same(popup, LayerManager.GetLastLayer());
		Assert.NotNull(GameObject.Find("Popup"));
		LayerManager.RemoveLayer(count);
		Engine.Frame(Engine.FRAME_TIME);
		Assert.Equal(count, LayerManager.Count);
		Assert.Null(GameObject.Find("Popup"));
		Assert.Equal("MainMenu", LayerManager.GetLastLayer().Name);
	}

	IEnumerator Routine(RequestResponse response, List<string> log)
	{
		log.Add("before");
		yield return response;
		log.Add("after " + response.Result);
	}

	[Fact]
	public void AsyncManagerResumesOnlyOnceTheRequestIsFinished()
	{
		Engine.Reset();
		Host host = new GameObject("Host").AddComponent<Host>();
		RequestResponse response = new RequestResponse();
		List<string> log = new List<string>();
		AsyncManager.Execute(host, () => Routine(response, log));
		Engine.Run(1f);
		Assert.Equal(new[] { "before" }, log);
		response.ResultCallback(null, "done");
		Engine.Frame(Engine.FRAME_TIME);
		Assert.Equal(new[] { "before", "after done" }, log);
	}
}
