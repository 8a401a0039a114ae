/*
 * Runs a settings panel that tweens between x 15 and x 0 and draws its controls with
 * immediate-mode GUI. Other code requests moves through the static isSlideRight and isSlideLeft
 * flags. Update takes one flag at a time, and only when no Slide coroutine is running. Slide keeps
 * the static isSettings true only while the panel rests at x 0. Start fixes sizes and row heights
 * once, and OnGUI places every button and label against the panel's current screen x, so the
 * controls travel with it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class runScript : MonoBehaviour
{
    public GUISkin slideGUI;
    public GUISkin cgGUI;
    public GUISkin xGUI;
    public GUISkin tickGUI;
    bool isAnimating;
    public static bool isSettings;
    public static bool isSlideRight;
    public static bool isSlideLeft;
    Vector3 thisPos;
    int slideFont;
    float slideW;
    float slideH;
    float H1,H2, H3, H4, H5, H6, H7;
    string saveText;
    public static string gpgOutText;
    int saveCount;
    float GUIadjustY, GUIadjustX;
    float screenScale;
    string shopName;

    // Use this for initialization
    void Start()
    {
        shopName = "google play";
        // Only one axis is adjusted: a factor at or below 1 goes to Y, and a factor above 1 goes
        // to X along with a 1.2 panel enlargement.
        if (logoScript.scalingFact <= 1f)
        {
            GUIadjustY = logoScript.scalingFact;
            GUIadjustX = 1f;
            screenScale = 1f;
        }
        else
        {
            screenScale = 1.2f;
            GUIadjustX = logoScript.scalingFact;
            GUIadjustY = 1f;
        }
        // Example: scalingFact 0.8 on a 1280x720 screen gives slideW 1280/2.5 = 512, slideH
        // 720/0.8/2.5 = 360 and slideFont (int)38.4 = 38.
        slideW = Screen.width / GUIadjustX / 2.5f * screenScale;
        slideH = Screen.height / GUIadjustY / 2.5f *screenScale;
        slideFont = (int)(0.03f * Screen.width / GUIadjustX); 
        // Rows sit at 2/9 through 8/9 of the height; the int division truncates before scaling, so
        // a height of 1000 gives 2000/9 = 222.
        H1 = (2 * Screen.height / 9) * GUIadjustY;
        H2 = (3 * Screen.height / 9) * GUIadjustY;
        H3 = (4 * Screen.height / 9) * GUIadjustY;
        H4 = (5 * Screen.height / 9) * GUIadjustY;
        H5 = (6 * Screen.height / 9) * GUIadjustY;
        H6 = (7 * Screen.height / 9) * GUIadjustY;
        H7 = (8 * Screen.height / 9) * GUIadjustY;
        saveText = "Delete save file?";
		// Sign-in starts at launch unless isNotSignIn is true.
		if(!(GPG.gpg_instance.isNotSignIn))
			GPG.gpg_instance.GSign ();



    }

    // Update is called once per frame
    void Update()
    {
        thisPos = Camera.main.WorldToScreenPoint(transform.position);
        // Escape quits only while the panel sits exactly at x 15.
        if (transform.position.x == 15f && Input.GetKeyDown(KeyCode.Escape)){
            Application.Quit();
        }

		// A flag stays set while a slide runs, so a request made mid-slide starts as soon as the
		// current slide ends.
		if (isSlideRight && !isAnimating)
        {
			StartCoroutine(Slide(new Vector3(0,0,0)));
            isSlideRight = false;
        }
        else if (isSlideLeft && !isAnimating)
        {
			StartCoroutine(Slide(new Vector3(15,0,0)));
            isSlideLeft = false;

        }
    }
	private IEnumerator Slide (Vector3  zoom)
	{
		isAnimating = true;
		// Leaving clears isSettings before moving, while arriving at x 0 sets it only after the
		// tween completes.
		if(zoom.x!=0)
			isSettings = false;
		var pointsMenu = new List<Vector3>() { this.transform.position,zoom };
		var spline = new GoSpline(pointsMenu,false);
		// A two-point spline from the current position gives a straight 0.5 second linear move,
		// and waiting for completion keeps isAnimating set for the whole move.
		yield return StartCoroutine(Go.to(this.transform, 0.5f,	new GoTweenConfig().positionPath(spline).setEaseType(GoEaseType.Linear))
			.waitForCompletion());
		if(zoom.x==0)
			isSettings = true;
		isAnimating = false;
	}
    void OnGUI()
    {
        GUI.skin = slideGUI;
        // fontSize is written into the assigned skin's label style, so it stays on that skin for
        // later draws.
        GUI.skin.label.fontSize = slideFont;
        // Each icon button is slideW/6 by slideH/4.5, centred on x thisPos.x - slideW/2 and on its
        // row height; each label is 1.5 slideW wide and centred on the same row.
        if (GUI.Button(new Rect(thisPos.x - slideW / 12 - slideW / 2, H2 - slideH / 9, slideW / 6, slideH / 4.5f), string.Empty))
        {
            Application.OpenURL("market://search?q=unfold+dana+vale");
        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H2 - slideH / 4, slideW * 1.5f, slideH / 2), "shop on " + shopName + " for soundtrack song 1\n\t    'unfold'");
        if (GUI.Button(new Rect(thisPos.x - slideW / 12 - slideW / 2, H3 - slideH / 9, slideW / 6, slideH / 4.5f), string.Empty))
        {
            Application.OpenURL("market://search?q=ruse+dana+vale");
        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H3 - slideH / 4, slideW * 1.5f, slideH / 2), "shop on " + shopName + " for soundtrack song 2\n\t      'ruse'");
        if (GUI.Button(new Rect(thisPos.x - slideW / 12 - slideW / 2, H4 - slideH / 9, slideW / 6, slideH / 4.5f), string.Empty))
        {
			Application.OpenURL("market://search?q=secret+cure+dana+vale");
        }
		GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H4 - slideH / 4, slideW * 1.5f, slideH / 2), "shop on " + shopName + " for soundtrack song 3\n\t'secret cure'");
        GUI.skin = cgGUI;
        GUI.skin.label.fontSize = slideFont;
        if (GUI.Button(new Rect(thisPos.x - slideW / 12 - slideW / 2, H1 - slideH / 9, slideW / 6, slideH / 4.5f), string.Empty))
        {
			Application.OpenURL("market://search?q=larkfield+games");
        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H1 - slideH / 4, slideW * 1.5f, slideH / 2), "see more by larkfield games");

        GUI.skin = tickGUI;
        GUI.skin.label.fontSize = slideFont;
        if (GUI.Button(new Rect(thisPos.x - slideW / 12 - slideW / 2, H5 - slideH / 9, slideW / 6, slideH / 4.5f), string.Empty))
        {
            Application.OpenURL("market://details?id=com.larkfield.ripple");
        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H5 - slideH / 4, slideW * 1.5f, slideH / 2), "please rate legend of lir");

        GUI.skin = xGUI;
        GUI.skin.label.fontSize = (int)(slideFont * 0.8f);
        // The save and sign-in buttons are smaller, slideW/7 by slideH/5.25, and centred on the
        // same point.
        if (GUI.Button(new Rect(thisPos.x - slideW / 14 - slideW / 2, H6 - slideH / 10.5f, slideW / 7, slideH / 5.25f), string.Empty))
        {
            // Nothing here lowers saveCount, so the first tap only changes the prompt and every
            // tap after that resets the save at once.
            if (saveCount == 0)
            {
                saveText = "are you sure?!\n(tap again to confirm)";
                saveCount++;
            }
            else
            {
                levelScript.levelInstance.RippleReset();
                saveText = "Save file has been reset";
            }

        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H6 - slideH / 4, slideW * 1.5f, slideH / 2), saveText);

        if (GUI.Button(new Rect(thisPos.x - slideW / 14 - slideW / 2, H7 - slideH / 10.5f, slideW / 7, slideH / 5.25f), string.Empty))
        {
            // The action follows the exact label text: only this string triggers sign-in, and any
            // other text, null included, signs out.
            if (gpgOutText == "sign in to google play games")
			{
				GPG.gpg_instance.GSign ();
			}
            else
            {
				GPG.gpg_instance.GPGSignOut ();
            }
        }
        GUI.Label(new Rect(thisPos.x - 1.5f * slideW / 2 + slideW / 2.75f, H7 - slideH / 4, slideW * 1.5f, slideH / 2), gpgOutText);        

    }// OnGUI end
}
