/*
 * Builds the store catalogue once, when the component wakes, and exposes it through a static
 * Instance that survives scene loads. Each entry is one StoreItem built from positional arguments:
 * a display name, a number, the item type, four icon names, four description lines, three prices
 * and the Enums.StoreItems value. Every display string is chosen between Portuguese and English by
 * Strings.Portugues while the list is being built.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Entries carry their own Enums.StoreItems value. Their position in storeItems follows the Add
/// order in PopulateItems, so reordering those calls changes each item's index.
/// </summary>
public class ItemList : MonoBehaviour
{
	/// <summary>
	/// Set in Awake only after PopulateItems has run, so whenever Instance is non-null the
	/// catalogue is already filled; it stays null until this component has woken.
	/// </summary>
	public static ItemList Instance {get;private set;}
	/// <summary>
	/// Starts empty and gets all of its entries from PopulateItems: the sword is at index 0 and the
	/// three skip-mission items are the last three.
	/// </summary>
	public List<StoreItem> storeItems = new List<StoreItem>();
	
	void Awake()
	{
		// Each string is built here by reading Strings.Portugues, so the catalogue text is fixed
		// in whichever language is set when this runs. The point thresholds (30000, 60000, 125000)
		// and durations (15, 25, 35 seconds) inside descriptions are plain numbers joined into
		// that text, with nothing in this file tying them to any other value.
		PopulateItems();
		Instance = this;
		// Keeps this component, and with it the catalogue and Instance, alive when
		// Application.LoadLevel switches scenes.
		DontDestroyOnLoad(this);
	}

	/// <summary>
	/// Entries follow one shape per type. Upgradable ones (sword, precious coins and the three
	/// power durations) pass -1 as the second argument, three rising prices, and four icons and
	/// four descriptions, one slot more than prices; the fourth description is "\nMAX\n" for every
	/// one but the sword. The sword alone has a different icon per level, reusing IconSword3 in the
	/// fourth slot. Consumables pass 1 or 5, one price followed by -1, -1, and fill only the first
	/// icon and description. Both non-consumables pass -1 and a first price of 2500.
	/// </summary>
	private void PopulateItems() 
	{
		/******* Sword ************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "ESPADA" : "SWORD", -1, Enums.StoreItemType.Upgradable, new string[]{"IconSword1","IconSword2","IconSword3","IconSword3"}, new string[]{Strings.Portugues ? "APRIMORE PARA QUE SUA\nESPADA DURE MAIS" : "UPGRADE SO YOUR SWORD\nWILL LAST LONGER",Strings.Portugues ? "FATIANDO ZUMBIS\nCOMO UM NINJA!" : "SLICING ZOMBIES LIKE A\nNINJA!",Strings.Portugues ? "QUE A FORÇA ESTEJA\nCOM VOCÊ!" : "MAY THE FORCE BE WITH YOU!",Strings.Portugues ? "SINTA O PODER DA FORÇA!" : "FEEL THE POWER OF THE FORCE!"}, new int[]{350,1500,4000},Enums.StoreItems.Sword));
		
		/************* Cannon ******************/ 
		storeItems.Add(new StoreItem(Strings.Portugues ? "CANHÃO" : "CANNON", 1, Enums.StoreItemType.Consumable, new string[]{"IconCannon2",string.Empty, string.Empty, string.Empty}, new string[]{Strings.Portugues ? "PRECISA DE UMA MÃOZINHA?\nTALVEZ UM CANHÃO\nPOSSA AJUDÁ-LO!" : "DO YOU NEED A HAND?\nMAYBE A CANNON COULD\nHELP YOU!",string.Empty, string.Empty, string.Empty}, new int[]{125,-1,-1},Enums.StoreItems.Cannon));
		
		/************* Atomic ******************/ 
		storeItems.Add(new StoreItem(Strings.Portugues ? "DINAMITE" : "DYNAMITE", 1, Enums.StoreItemType.Consumable, new string[]{"Atomic",string.Empty, string.Empty, string.Empty}, new string[]{Strings.Portugues ? "USE DINAMITES PARA DESTRUIR\nTODAS AS AMEAÇAS PRESENTES\nNA TELA." : "USE IT TO DEFEAT ALL THREATS\nPRESENT ON THE SCREEN.",string.Empty, string.Empty, string.Empty}, new int[]{100,-1,-1},Enums.StoreItems.Atomic));
		
		/************ Double Coins ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "MOEDAS DUPLAS" : "DOUBLE COINS", 5, Enums.StoreItemType.Consumable, new string[]{"CoinMoreCoins",string.Empty,string.Empty,string.Empty}, new string[]{Strings.Portugues ? "COLETE 2 MOEDAS AO INVÉS DE 1." : "DROPS 2 COINS INSTEAD OF 1.",string.Empty,string.Empty,string.Empty},new int[]{150,-1,-1}, Enums.StoreItems.DoubleCoins));
		
		/************ Better Luck ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "AMULETO DA SORTE" : "LUCKY CHARM", 5, Enums.StoreItemType.Consumable, new string[]{"IconClover",string.Empty,string.Empty,string.Empty}, new string[]{Strings.Portugues ? "AUMENTA A CHANCE DE\nCOLETAR MOEDAS" : "INCREASES YOUR CHANCES OF\nDROPPING COINS.",string.Empty,string.Empty,string.Empty}, new int[]{125,-1,-1},Enums.StoreItems.BetterLuck));
		
		/************ Second Chance ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "SEGUNDA CHANCE" : "SECOND CHANCE", 1, Enums.StoreItemType.Consumable, new string[]{"SecondChanceMouseHead",string.Empty,string.Empty,string.Empty}, new string[]{Strings.Portugues ? "GANHA UMA OUTRA CHANCE\nDE SALVAR OS HUMANOS APÓS\nPERDER TODOS OS CORAÇÕES." : "GIVES YOU ANOTHER CHANCE\nTO SAVE THE HUMANS AFTER\nLOSING ALL YOUR HEARTS.",string.Empty,string.Empty,string.Empty}, new int[]{1000,-1,-1},Enums.StoreItems.SecondChance));
		
		/******************* ExtraHeart ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "CORAÇÃO EXTRA" : "EXTRA HEART", -1, Enums.StoreItemType.NonConsumable, new string[]{"IconExtraHeart",string.Empty,string.Empty,string.Empty}, new string[]{Strings.Portugues ? "PERMANENTEMENTE AUMENTA SUA\nVITALIDADE EM 1 CORAÇÃO." : "PERMANENTLY INCREASES YOUR MAXIMUM\nLIFE BY ONE EXTRA HEART.",string.Empty,string.Empty,string.Empty}, new int[]{2500,-1,-1},Enums.StoreItems.ExtraHeart));
		
		/******************* Survival Mode ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "MODO SOBREVIVÊNCIA" : "SURVIVAL MODE", -1, Enums.StoreItemType.NonConsumable, new string[]{"IconLastChance",string.Empty,string.Empty,string.Empty}, new string[]{Strings.Portugues ? "APÓS PERDER TODOS OS CORAÇÕES,\nO MODO SOBREVIVÊNCIA É ATIVADO:\nVOCÊ TEM UMA ÚLTIMA CHANCE\nDE JOGAR, PONTUANDO O DOBRO." : "AFTER LOSING ALL YOUR HEARTS,\nSURVIVAL MODE IS TRIGGERED:\nYOU HAVE ONE LAST CHANCE TO\nPLAY, SCORING DOUBLE POINTS.",string.Empty,string.Empty,string.Empty}, new int[]{2500,-1,-1},Enums.StoreItems.SurvivalMode));
		
		/***************** Coin value ****************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "MOEDAS PRECIOSAS" : "PRECIOUS COINS", -1, Enums.StoreItemType.Upgradable, new string[]{"IconCoinValue","IconCoinValue","IconCoinValue","IconCoinValue"}, new string[]{Strings.Portugues ? "ATIVA UMA CHANCE DE DUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + 30000 + " EM UMA PARTIDA": "ACTIVATES A CHANCE OF DOUBLING THE\nVALUE OF DROPPED COINS AFTER YOU\nSCORE " + 30000 + " POINTS IN A MATCH",Strings.Portugues ? "ATIVA UMA CHANCE DE TRIPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + 60000 + " EM UMA PARTIDA": "ACTIVATES A CHANCE OF TRIPLICATING\nTHE VALUE OF DROPPED COINS AFTER\nYOU SCORE " + 60000 + " POINTS IN A MATCH",Strings.Portugues ? "ATIVA UMA CHANCE DE QUADRUPLICAR O\nVALOR DAS MOEDAS COLETADAS APÓS\nPONTUAR " + 125000 + " EM UMA PARTIDA" : "ACTIVATES A CHANCE OF QUADRUPLICATING\nTHE VALUE OF DROPPED COINS AFTER YOU\nSCORE " + 125000 + " POINTS IN A MATCH","\nMAX\n"}, new int[]{150,600,1500}, Enums.StoreItems.CoinValue));
		
		/******************* Enlarge Duration Golden Cat ********************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "ZUMBIS DOURADOS" : "GOLDEN ZOMBIE", -1, Enums.StoreItemType.Upgradable, new string[]{"IconGoldenCat","IconGoldenCat","IconGoldenCat","IconGoldenCat"}, new string[]{Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA " + 15 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO " + 15 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA " + 25 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO " + 25 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nZUMBIS DOURADOS PARA " + 35 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nGOLDEN ZOMBIE POWER TO " + 35 + "\nSECONDS", "\nMAX\n"}, new int[]{200,1000,3000}, Enums.StoreItems.PowerGoldenCat));
		
		/******************* Enlarge Duration Super Mouse ********************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "SUPER HUMANOS" : "SUPER HUMAN", -1, Enums.StoreItemType.Upgradable, new string[]{"IconSuperMouse","IconSuperMouse","IconSuperMouse","IconSuperMouse"}, new string[]{Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA " + 15 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO " + 15 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA " + 25 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO " + 25 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DOS\nSUPER HUMANOS PARA " + 35 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nSUPER HUMAN POWER TO " + 35 + "\nSECONDS", "\nMAX\n"}, new int[]{200,1000,3000}, Enums.StoreItems.PowerSuperMouse));
		
		/******************* Enlarge Duration Cat Frenzy ********************/
		storeItems.Add(new StoreItem(Strings.Portugues ? "FRENESI DE ZUMBIS" : "ZOMBIE FRENZY", -1, Enums.StoreItemType.Upgradable, new string[]{"IconCatFrenzy","IconCatFrenzy","IconCatFrenzy","IconCatFrenzy"}, new string[]{Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA " + 15 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO " + 15 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA " + 25 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO " + 25 + "\nSECONDS",Strings.Portugues ? "AUMENTA A DURAÇÃO DO\nFRENESI DE ZUMBIS PARA " + 35 + "\nSEGUNDOS" : "INCREASES THE DURATION OF THE\nZOMBIE FRENZY POWER TO " + 35 + "\nSECONDS", "\nMAX\n"}, new int[]{200,1000,3000}, Enums.StoreItems.PowerCatFrenzy));
		
		// The three skip-mission consumables have -1 in all three price slots, while every other
		// entry has a positive first price. Their English description ends with two extra line
		// breaks that the Portuguese one lacks.
		storeItems.Add(new StoreItem(Strings.Portugues ? "PULAR A MISSÃO 1" : "SKIP MISSION 1", 1, Enums.StoreItemType.Consumable, new string[]{"IconSkipMission1",string.Empty, string.Empty, string.Empty}, new string[]{Strings.Portugues ? "PULAR A MISSÃO 1" : "SKIP MISSION 1\n\n",string.Empty, string.Empty, string.Empty}, new int[]{-1,-1,-1},Enums.StoreItems.SkipMission1));
		
		// Same shape as the entry above; only the mission number, icon name and Enums.StoreItems
		// value differ.
		storeItems.Add(new StoreItem(Strings.Portugues ? "PULAR A MISSÃO 2" : "SKIP MISSION 2", 1, Enums.StoreItemType.Consumable, new string[]{"IconSkipMission2",string.Empty, string.Empty, string.Empty}, new string[]{Strings.Portugues ? "PULAR A MISSÃO 2" : "SKIP MISSION 2\n\n",string.Empty, string.Empty, string.Empty}, new int[]{-1,-1,-1},Enums.StoreItems.SkipMission2));
		
		storeItems.Add(new StoreItem(Strings.Portugues ? "PULAR A MISSÃO 3" : "SKIP MISSION 3", 1, Enums.StoreItemType.Consumable, new string[]{"IconSkipMission3",string.Empty, string.Empty, string.Empty}, new string[]{Strings.Portugues ? "PULAR A MISSÃO 3" : "SKIP MISSION 3\n\n",string.Empty, string.Empty, string.Empty}, new int[]{-1,-1,-1},Enums.StoreItems.SkipMission3));
	}
}
