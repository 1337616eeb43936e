/*
 * Builds a ten-row score list when the scene starts. When online with a profile, CreateScores
 * fetches scores; online without a profile, a popup offers login; offline, a message is shown.
 * CreateScores fills slots past the friends with placeholder names and points, sorts when needed,
 * then instantiates one PrefabPosition row per slot and loads photos for entries with an id.
 * Moving "Loading" to POSITION_IN_POOL hides the loading object once a result or message is ready.
 */
using System;
using UnityEngine;

public class ContainerScorePositions : MonoBehaviour
{
	public GameObject PrefabPosition;
	
	/// <summary>
	/// Row spacing: row i sits at local Y -deltaY*i, so with 0.5 the fourth row is at -1.5.
	/// </summary>
	public float deltaY; 
	
	private RequestResponse response;
	
	void Start()
	{
		EchoScores();
	}

	private void EchoScores()
	{
		MainManager mainManager = MainManager.Instance;

		if(FacebookLoginChecker.Online)
	    {
            if(FacebookLeaderboardFacade.Instance.UserProfile != null)
		    {
		    	CreateScores();
		    }
		    else
		    {
				// The first callback hides the loading object and closes the popup; the second
				// runs LogOnFacebook.
				mainManager.AddModalPopupWithYesAndNo(new Funcao(()=>{

                    GameObject.Find("Loading").transform.position = Constantes.POSITION_IN_POOL;
				    mainManager.RemoveTopLayer();

			    }), new Funcao(LogOnFacebook), Strings.MESSAGE_LOG_ON, false);
		    }
	    }
	    else
        {
            GameObject.Find("Loading").transform.position = Constantes.POSITION_IN_POOL;
                mainManager.AddModalPopupWithCancel(new Funcao(mainManager.RemoveTopLayer), Strings.MESSAGE_USER_OFFLINE, false);
        }
		
	}

    private void LogOnFacebook()
    {
     
	    MainManager mainManager = MainManager.Instance;
	    mainManager.RemoveTopLayer();

        FBHelper.Login(this.gameObject, new Action<bool>((bool success) =>
		{
			if(success)
			{
					
				// Flurry analytics
				VelderixFlurryManager.Instance.FlurryEvent(Enums.FlurryStrings.LogOnFacebook);

	    		// Verifica se a aba dos amigos foi aberta e ativa a missão correspondente
			    MissionManager.Instance.UpdateFacebookMission();

                CreateScores();
				// A stored flag of 0 means the 1000-coin bonus was never given; it is set to 1
				// first, so later logins skip it.
				if(StorageManager.Instance.GetReceivedIncentivize() == 0)
				{
					StorageManager.Instance.SetReceivedIncentivize(1);
					CurrencyManager.Instance.AddCoins(1000);
					MainManager.Instance.AddModalPopupWithYes(new Funcao(MainManager.Instance.RemoveTopLayer),Strings.FACEBOOK_LOGIN_PRIZE_MSG);
				}
			}
			else
			{
				mainManager.AddModalPopupWithCancel(new Funcao(MainManager.Instance.RemoveTopLayer), Strings.MESSAGE_CANT_LOGIN, false);
			}
		}));
    }
	
	private void CreateScores()
	{
        FBHelper.GetAllScores(this.gameObject, new Action<FBHelper.LeaderboardEntry[], int, int>(
        (FBHelper.LeaderboardEntry[] leaderboard, int lastFriendsScore, int amountFriends) =>
        {
            if(leaderboard != null)
            {
					
                int iAux = 0;
                // Slots from amountFriends to 9 get placeholder names, so leaderboard needs at
                // least 10 entries. Example: 3 friends and lastFriendsScore 800 give slots 3, 4
                // and 5 the points 400, 200 and 100.
                for(int i = amountFriends; i < 10; i++)
                {
                    leaderboard[i].name = Strings.SCORE_NAMES[iAux];
					if(amountFriends > 1)
					{
						lastFriendsScore /= 2;
						leaderboard[i].points = lastFriendsScore;
					}
					else
					{
						leaderboard[i].points = Constantes.SCORE_POINTS[iAux];
					}
                    iAux++;
                }

            // With fewer than two friends the fixed points can outrank the real entry, so the
            // array is sorted by points, highest first; halved scores already descend.
            if(amountFriends <= 1)
            {
            // Ordena Vetor por pontos
            Array.Sort(leaderboard, 
                delegate(FBHelper.LeaderboardEntry x, FBHelper.LeaderboardEntry y)
                {
                    return y.points - x.points;
                }
            );
            }

            GameObject.Find("Loading").transform.position = Constantes.POSITION_IN_POOL;
					
            for(int i=0; i < 10; i++)
            {
	            GameObject dynamicButton = (GameObject)Instantiate(PrefabPosition);
	            ScorePosition scorePosition = dynamicButton.GetComponent<ScorePosition>();
                scorePosition.ChangeTexts(leaderboard[i].name, leaderboard[i].points.ToString(), (i + 1).ToString());
                // Entries without an id are placeholders, so no photo is loaded and the row's
                // loading state is switched off.
                if(leaderboard[i].id != null)
                {
                    LoadPhoto(leaderboard[i].id, scorePosition);
                }
                else
                {
                    scorePosition.DisableLoading();
                }
	            dynamicButton.transform.parent = this.transform;
		        dynamicButton.transform.localPosition = new Vector3(0,deltaY*-i,0);
		        dynamicButton.transform.localRotation = Quaternion.identity;
		            dynamicButton.layer = Constantes.LayerNumbers.GUI;
		            // Only direct children are moved to the GUI layer; deeper descendants keep
		            // theirs.
		            foreach(Transform tChild in dynamicButton.transform)
		                tChild.gameObject.layer = Constantes.LayerNumbers.GUI;
            }
            }
            else
            {   
					GameObject.Find("Loading").transform.position = Constantes.POSITION_IN_POOL;
						MainManager.Instance.AddModalPopupWithCancel(new Funcao(MainManager.Instance.RemoveTopLayer), Strings.MESSAGE_CANT_GET_SCORES, false);
            }
        } ));
	}
	
	private void LoadPhoto(string uid, ScorePosition script)
	{
        AsyncManager.Execute<string, ScorePosition>(this, FBHelper.LoadPhoto, uid, script);
	}
}
