using UnityEngine;

public class SceneProperties : MonoBehaviour {
	
	#region Singleton
	public static SceneProperties Instance {
		get;
		private set;
	}
	#endregion
	
	#region Atributos
	public int amountOfPoints;
	public int amountOfLives;
	public bool spentSecondChance;
	public bool startingSecondChance;
	public tk2dTextMesh coinText;
	public GameObject coinGameObject;
	#endregion
	
	#region Propriedades
	public int AmountOfCoins { get; set; }
	public bool IsPaused { get; set; }
	public bool IsGameOvering { get; set; }
	public bool OnFire { get; set; }
	public bool IsPowerCatFrenzyActive { get; set; }
	public bool IsPowerGoldenCatActive { get; set; }
	public bool IsPowerSuperMouseActive { get; set; }
	public bool ShowAmountMoreLucky { get; set; }
	public bool ShowAmountSlowCoins { get; set; }
	public bool ShowAmountDoubleCoins { get; set; }
	#endregion
	
	#region Metodos
	void Awake () {
		Instance = this;
	}
	
	public void ChangeLife(int amount) {
	}
	
	public void AddAmountOfPoints(Vector3 position) {
	}
	
	public void CoinChanger(int amount) {
	}
	
	public void OnStreakChanger(bool streak, Vector3 position) {
	}
	
	public void WaitCoinTextDisappear() {
	}
	
	public void SecondChanceStart() {
	}
	#endregion
}
