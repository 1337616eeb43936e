/*
 * Test screen for the Facebook leaderboard wrapper. Start registers one labelled button per
 * request, and OnGUI draws them on each GUI pass and runs the matching handler on click; each
 * handler passes a coroutine to AsyncManager.Execute. Every coroutine logs its name and yields the
 * RequestResponse from FacebookLeaderboardFacade. It then asserts that Error is null and logs the
 * Result through FacebookFacade.ToString. ShowPicture also downloads the user's profile picture
 * and puts it on the scene object named Cube.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class AndroidTestFacebook : MonoBehaviour
{
    /// <summary>
    /// Labels double as the sender passed to each handler; Login and Logout also log them.
    /// </summary>
    const string BUTTON_LOGIN = "Login";
    const string BUTTON_LOGOUT = "Logout";
    const string BUTTON_FRIENDS = "Get Friends";
    const string BUTTON_APP_FRIENDS = "Get Friends With App";
    const string BUTTON_SUBMIT_SCORE = "Submit Score";
    const string BUTTON_SCORES = "Get My Scores";
    const string BUTTON_INVITE = "Invite Friends";
    const string BUTTON_PICTURE = "Get Picture";
    /// <summary>
    /// Base for the picture URL. ShowPicture appends the user id and "/picture", so an id of 42
    /// gives the base followed by 42/picture.
    /// </summary>
    const string GRAPH_URL = "https://graph.facebook.com/";
    /// <summary>
    /// ShowPicture asserts this object exists before sending any request, and later sets its
    /// material texture.
    /// </summary>
    const string GAMEOBJECT_NAME = "Cube";

    /// <summary>
    /// Pairs a button label with the handler that OnGUI calls when that button is clicked.
    /// </summary>
    struct ButtonData
    {
        public string Name;
        public System.EventHandler<EventArgs> Handler;
    }

    /// <summary>
    /// Filled in Start; its order is the top-to-bottom order of the buttons.
    /// </summary>
    List<ButtonData> mHandlers = new List<ButtonData>();
    Texture2D mPicture;

    /// <summary>
    /// Only its font is used, applied to the skin's button font for the duration of OnGUI.
    /// </summary>
    public GUIStyle ButtonStyle;

    void Start()
    {
        CreateButton(BUTTON_LOGIN, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, Login);
        });

        CreateButton(BUTTON_LOGOUT, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, Logout);
        });

        CreateButton(BUTTON_FRIENDS, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, EchoFriends);
        });

        CreateButton(BUTTON_APP_FRIENDS, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, EchoFriendsWithApp);
        });

        CreateButton(BUTTON_SUBMIT_SCORE, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, PostScore);
        });

        CreateButton(BUTTON_SCORES, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, EchoScores);
        });

        CreateButton(BUTTON_INVITE, delegate(object sender, EventArgs e)
        {
            AsyncManager.Execute(this, SendInvite);
        });

        CreateButton(BUTTON_PICTURE, delegate(object sender, EventArgs e)
        {   
            AsyncManager.Execute(this, ShowPicture);
        });
    }

    IEnumerator Login()
    {
        Debug.Log(BUTTON_LOGIN);

        // Passes true and the public profile permission. The response is yielded before Error and
        // Result are read.
        RequestResponse response = FacebookLeaderboardFacade.Instance.Login(true, Permission.PublicProfile);
        yield return response;

        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator Logout()
    {
        Debug.Log(BUTTON_LOGOUT);

        RequestResponse response = FacebookLeaderboardFacade.Instance.Logout();
        yield return response;
        
        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator EchoFriends()
    {
        Debug.Log("EchoFriends");

        RequestResponse response = FacebookLeaderboardFacade.Instance.GetFriends(false);
        yield return response;

        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator EchoFriendsWithApp()
    {
        Debug.Log("EchoFriendsWithApp");

        RequestResponse response = FacebookLeaderboardFacade.Instance.GetFriends(true);
        yield return response;

        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator EchoScores()
    {
        Debug.Log("EchoScores");

        RequestResponse response = FacebookLeaderboardFacade.Instance.GetScores( "YOUR_FACEBOOK_APP_ID" );
        yield return response;
    
        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }
    
    IEnumerator SendInvite()
    {
        Debug.Log("SendInvite");
        
        RequestResponse response = FacebookLeaderboardFacade.Instance.InviteFriends( "Venha jogar Zombie Slayer - The Jetpack Escape!" );
        yield return response;
        
        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator PostScore()
    {
        Debug.Log("PostScore");

        // Submits the fixed score 321.
        RequestResponse response = FacebookLeaderboardFacade.Instance.SubmitScore( 321 );
        yield return response;
        
        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));
    }

    IEnumerator ShowPicture()
    {
        Util.AssertTrue(GameObject.Find(GAMEOBJECT_NAME) != null, "'Cube' not found in scene");
        Debug.Log("ShowPicture");

        RequestResponse response = FacebookLeaderboardFacade.Instance.GetGraphPath("me");
        yield return response;

        Debug.Log("Result");
        Util.AssertTrue(response.Error == null, response.Error);
        Debug.Log(FacebookFacade.ToString(response.Result));

        // Assumes the "me" result is a Hashtable with an "id" key; another type or a missing key
        // throws here.
        string uid = ((Hashtable)response.Result)["id"].ToString();
        // The using block disposes the download after the texture is applied.
        using (WWW picture = new WWW(GRAPH_URL + uid + "/picture"))
        {
            // Yielding the WWW suspends the coroutine until the download finishes.
            yield return picture;
            Texture2D tex = new Texture2D(50, 50, TextureFormat.RGB24, false);
            picture.LoadImageIntoTexture(tex);
            // Looks the object up again. Reading material gives this renderer its own material
            // copy, so the shared material is left unchanged.
            GameObject.Find(GAMEOBJECT_NAME).renderer.material.mainTexture = tex;
        }
    }

    void CreateButton(string name, EventHandler<EventArgs> buttonHandler)
    {
        ButtonData data = new ButtonData()
        {
            Name = name,
            Handler = buttonHandler,
        };

        mHandlers.Add(data);
    }

    void OnGUI()
    {
        // Saves the skin's button font so it can be restored after drawing. Without that, the
        // custom font would stay on every later button drawn with the shared skin.
        Font prev = GUI.skin.button.font;
        GUI.skin.button.font = this.ButtonStyle.font;

        // Buttons
        GUILayout.BeginVertical();

        foreach (ButtonData data in mHandlers)
        {
            if (GUILayout.Button(data.Name))
            {
                // The label is passed as sender; the handlers here ignore both arguments and only
                // hand their coroutine to AsyncManager.
                data.Handler(data.Name, EventArgs.Empty);
            }
        }

        if (mPicture != null)
        {
            GUILayout.Label(mPicture);
        }

        GUILayout.EndVertical();

        GUI.skin.button.font = prev;
    }
}
