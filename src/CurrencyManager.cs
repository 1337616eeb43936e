/*
 * Global coin balance kept in StorageManager with no local copy; Awake publishes the newest
 * instance as Instance and keeps it across scene loads.
 */
using UnityEngine;

public class CurrencyManager : MonoBehaviour
{
	public CurrencyManager ()
	{
	}
	
	public static CurrencyManager Instance {get; private set;}
	
	private void Awake()
	{
		Instance = this;
        
		DontDestroyOnLoad(this);
	}
	
	private void Start()
	{
		
	}
	
	public int GetAmountCoins()
	{
		return StorageManager.Instance.GetAmountCoins();
	}
	
	public void AddCoins(int amount)
	{
		StorageManager.Instance.SetAmountCoins(
			StorageManager.Instance.GetAmountCoins() + amount);
	}
	
	/// <summary>
	/// A debit that would go below zero changes nothing: balance 50 and amount 80 return false.
	/// </summary>
	public bool DecCoins(int amount)
	{
		if(StorageManager.Instance.GetAmountCoins() - amount >= 0)
		{
			StorageManager.Instance.SetAmountCoins(
				StorageManager.Instance.GetAmountCoins() - amount);
			return true;
		}
		return false;
	}
	
	public void SetCoins(int amount)
	{
		StorageManager.Instance.SetAmountCoins(amount);
	}
}
