/*
 * Coroutine step that requests the local user's profile picture from the leaderboard facade, waits
 * on the response, asserts that no error came back and stores the result as a texture in mPicture.
 */
using UnityEngine;

public partial class TestGamecenter
{
    private System.Collections.IEnumerator ShowPicture()
    {
        Debug.Log(BUTTON_PICTURE);

        RequestResponse response = GameCenterLeaderboardFacade.Instance.GetProfilePicture(Social.localUser.id);
        yield return response;

        Debug.Log("Result");

        Util.AssertTrue(response.Error == null, response.Error);
        this.mPicture = (Texture2D)response.Result;
    }
}
