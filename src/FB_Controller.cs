/*
 * Drives Facebook sign-in and passes it on to GameSparks. A delayed start, or a call to setInit,
 * initialises the SDK if needed and logs in with the user_friends read permission. Every
 * successful path ends in afterlogin. afterlogin stores the FB_Login flag so later launches log in
 * on their own, authenticates GameSparks with the Facebook token and then posts the saved score,
 * level and star totals. The component also offers share, rate and page-link actions, and freezes
 * game time while the Facebook overlay hides the game.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using Facebook.Unity;
using GameSparks.Core;
using GameSparks.Api.Requests;
using GameSparks.Api.Responses;
using System;

public class FB_Controller : MonoBehaviour
{

    public GameObject loginPanel;
    /// <summary>
    /// Counts every GameSparkslogin call over the component's lifetime, not per login; the error
    /// handler stops retrying once it reaches 5.
    /// </summary>
    private int numReconect;
    // Use this for initialization
    void Start()
    {
        StartCoroutine(InitDelay());
    }

    /// <summary>
    /// Waits five seconds, then logs in again only if an earlier session set FB_Login to 1, and
    /// hides the login panel; otherwise the panel stays up for a manual login.
    /// </summary>
    IEnumerator InitDelay()
    {
        yield return new WaitForSeconds(5f);
        if (PlayerPrefs.GetInt("FB_Login") == 1)
        {
            setInit();
            loginPanel.SetActive(false);
        }
    }
	/// <summary>
	/// Shared by the auto-login and by buttons: the SDK is initialised only once, and after that a
	/// call goes straight to login or, if a session already exists, to afterlogin.
	/// </summary>
	public void setInit()
	{
		if (!FB.IsInitialized)
		{
			// Initialize the Facebook SDK
			FB.Init(initCallback, OnHideUnity);
		}
		else
		{
			if (!FB.IsLoggedIn)
			{
				Facebooklogin();
			}
			else
			{
				afterlogin();

			}
		}
	}
    private void initCallback()
    {
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
			if (!FB.IsLoggedIn)
			{
				Facebooklogin();
			}
			else
			{
				afterlogin();
				
			}
        }
        else
        {
            Debug.Log("Failed to Initialize the Facebook SDK");
        }
    }

    /// <summary>
    /// The SDK passes true when the game is shown again, so time resumes; false freezes gameplay by
    /// setting timeScale to 0.
    /// </summary>
    private void OnHideUnity(bool On)
    {
        if (On)
			Time.timeScale=1;

        else
				Time.timeScale=0;

    }
    void Facebooklogin()
    {
        FB.LogInWithReadPermissions(new List<string>() { "user_friends" }, LoginCallback);
    }

    /// <summary>
    /// A result without an error can still be a cancelled login, so FB.IsLoggedIn is checked before
    /// continuing.
    /// </summary>
    void LoginCallback(ILoginResult result)
    {
        if (result.Error == null)
        {
            if (FB.IsLoggedIn)
            {
                afterlogin();
    
            }
        }
        else
        {
            Debug.Log("Connecting failed");
            Debug.Log(result.Error);
        }
    }
    void afterlogin()
    {
        
		// Saving this flag is what makes InitDelay log in automatically on the next launch.
		PlayerPrefs.SetInt("FB_Login",1);
        GameSparkslogin();
        if (CC_Interface.Current != null)
        {
            CC_Interface.Current.LogInFb();
        }
    }
    public void Logout()
    {
        FB.LogOut();
    }
    public void shareGame()
    {
        if (FB.IsLoggedIn)
        {
            FB.ShareLink(
                new System.Uri("https://play.google.com/store/apps/details?id=" + Application.identifier),
                "Panda Bubble",
                "A Great Puzzle Game By Fun Game For Free on Mobile!",
                new System.Uri("http://games.example/more_game/images/panda_share.jpg"));
        }
        else
        {
            Facebooklogin();
        }
    }

    public void Rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
    }

    public void likepage()
    {
        Application.OpenURL("https://www.facebook.com/studiopage.example");
    }

    public void DienDanChemGio()
    {
        Application.OpenURL("https://www.facebook.com/groups/000000000000000/");
    }
    public void GameSparkslogin()
    {
        // The counter is incremented before sending so the retry check sees this attempt: a
        // failure at 1 retries, and a failure at 5 stops retrying.
        numReconect++;
        if (FB.IsLoggedIn)
        {
            new FacebookConnectRequest()
                .SetAccessToken(AccessToken.CurrentAccessToken.TokenString)
                .Send((response) =>
                {

                    if (response.HasErrors)
                    {
                        Debug.Log("Something failed with connecting with Facebook");
                        if (numReconect < 5)
                        {
                            GameSparkslogin();
                        }
                    }
                    else
                    {
                        Debug.Log("Connecting GameSparks successful " + numReconect);

						// The stored level_name is offset by one before posting, so a saved 4 is
						// reported as level 5.
						PostScores(PlayerPrefs.GetInt("totalscore"), (PlayerPrefs.GetInt("level_name")+1),PlayerPrefs.GetInt("totalstar"));
                    }


                });
        }
    }

    public void PostScores(int score, int level, int star)
    {
		// If the YouAreHacker key exists, nothing is sent. Otherwise three independent events go
		// out, and one failing does not stop the others.
		if (!PlayerPrefs.HasKey ("YouAreHacker")) {
			new LogEventRequest ().SetEventKey ("SUBMIT_SCORE")
				.SetEventAttribute ("SCORE", score)
				.Send ((response) => {
					if (response.HasErrors) {
						Debug.Log ("Failed");
					} else {
						Debug.Log ("Successful");
					}

				});
			new LogEventRequest ().SetEventKey ("SUBMIT_STAR")
				.SetEventAttribute ("STAR", star)
				.Send ((response) => {
					if (response.HasErrors) {
						Debug.Log ("Failed");
					} else {
						Debug.Log ("Successful");
					}
				
				});
			new LogEventRequest ().SetEventKey ("SUBMIT_LEVEL")
				.SetEventAttribute ("LEVEL", level)
				.Send ((response) => {
					if (response.HasErrors) {
						Debug.Log ("Failed");
					} else {
						Debug.Log ("Successful");
					}
				
				});
		}
    }

}
