/*
 * A test screen that queues one on-screen button per leaderboard action and hands each click's
 * coroutine to AsyncManager. Start fills the button list once, OnGUI draws it on every GUI pass,
 * and a click runs the delegate stored with that button. Each coroutine makes one facade request,
 * yields the returned RequestResponse, then asserts that Error is null and logs the result.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class TestGamecenter : MonoBehaviour
{
    #region Constants
    private const string BUTTON_LOGIN = "Login";
    private const string BUTTON_FRIENDS = "Get Friends";
    private const string BUTTON_SUBMIT_SCORE = "Submit Score";
    private const string BUTTON_SCORES = "Get My Scores";
    private const string BUTTON_PICTURE = "Get Picture";
    private const string GAMEOBJECT_NAME = "Cube";
    #endregion

    #region Private members
    /// <summary>
    /// Drawn under the buttons only once it is non-null; nothing in this part of the class assigns
    /// it.
    /// </summary>
    private Texture2D mPicture = null;
    #endregion

    #region Public fields (aka: public properties)
    /// <summary>
    /// Only its font is used, and only for the duration of one OnGUI call.
    /// </summary>
    public GUIStyle ButtonStyle;
    #endregion

    private void Start()
    {
        // Registration order here is the top-to-bottom order of the buttons, because OnGUI walks
        // mHandlers in insertion order.
        CreateButton(BUTTON_LOGIN, delegate { AsyncManager.Execute(this, this.Login); });
        CreateButton(BUTTON_FRIENDS, delegate { AsyncManager.Execute(this, this.EchoFriends); });
        CreateButton(BUTTON_SUBMIT_SCORE, delegate { AsyncManager.Execute(this, this.PostScore); });
        CreateButton(BUTTON_SCORES, delegate { AsyncManager.Execute(this, this.EchoScores); });
        CreateButton(BUTTON_PICTURE, delegate { AsyncManager.Execute(this, this.ShowPicture); });
    }
    private System.Collections.IEnumerator Login()
    {
        Debug.Log(BUTTON_LOGIN);

        RequestResponse response = GameCenterLeaderboardFacade.Instance.Login();
        // Yielding the response suspends the coroutine; the lines below read Error and Result only
        // after it resumes.
        yield return response;

        Debug.Log("Result");

        // AssertTrue is compiled out unless UNITY_DEBUG is defined, so in other builds a failed
        // request just logs its result.
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(response.Result);
    }
    private System.Collections.IEnumerator EchoFriends()
    {
        Debug.Log("EchoFriends");

        RequestResponse response = GameCenterLeaderboardFacade.Instance.GetFriends(false);
        yield return response;

        Debug.Log("Result");

        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(response.Result);
    }
    
    private System.Collections.IEnumerator EchoScores()
    {
        Debug.Log("EchoScores");

        RequestResponse response = GameCenterLeaderboardFacade.Instance.GetScores("YOUR_APP_ID");
        yield return response;

        Debug.Log("Result");

        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
		
    }

    private System.Collections.IEnumerator SendInvite()
    {
        Debug.Log("SendInvite");

        // Nothing in Start registers a button for this coroutine, so it runs only if something
        // else starts it.
        RequestResponse response = FacebookLeaderboardFacade.Instance.InviteFriends("Venha jogar Zombie Slayer - The Jetpack Escape!");
        yield return response;

        Debug.Log("Result");

        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    private System.Collections.IEnumerator PostScore()
    {
        Debug.Log("PostScore");

        // The score is sent through the Facebook facade, not the Game Center one the other buttons
        // use.
        RequestResponse response = FacebookLeaderboardFacade.Instance.SubmitScore(321);
        yield return response;

        Debug.Log("Result");

        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    #region UI related methods
    #region Private Structures
    private struct ButtonData
    {
        public string Name;
        public EventHandler<EventArgs> Handler;
    }
    #endregion

    /// <summary>
    /// Filled by CreateButton in Start and only read afterwards by OnGUI.
    /// </summary>
    private List<ButtonData> mHandlers = new List<ButtonData>();

    private void CreateButton(string name, EventHandler<EventArgs> buttonHandler)
    {
        this.mHandlers.Add(new ButtonData()
        {
            Name = name,
            Handler = buttonHandler,
        });
    }

    private void OnGUI()
    {
        Font defaultFont = GUI.skin.button.font;
        // The shared skin font is swapped here and put back at the end of the method, so the
        // change affects only these buttons.
        GUI.skin.button.font = this.ButtonStyle.font;

        GUILayout.BeginVertical();
        {
            foreach (ButtonData data in this.mHandlers)
            {
                // GUILayout.Button returns true only on the GUI event that completes the click, so
                // each handler fires once per click.
                if (GUILayout.Button(data.Name))
                {
                    // The button label is passed as the sender argument.
                    data.Handler(data.Name, EventArgs.Empty);
                }
            }

            if (this.mPicture != null)
            {
                GUILayout.Label(this.mPicture);
            }
        }
        GUILayout.EndVertical();

        GUI.skin.button.font = defaultFont; // restore the GUI font
    }
    #endregion
}
