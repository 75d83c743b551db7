/*
 * Runs a yes/no prompt for an optional ad, shown when the object tagged "money" sits at local z -3
 * and hidden at z 3. Each button resizes its own collider to match that z, so it takes clicks only
 * while the prompt is shown. A finished ad bumps a watch counter and sets the moneybuff flag.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class money : MonoBehaviour {

    BoxCollider2D boxcollider;

    public GameObject _money;

    [SerializeField]
    private string gameID = "YOUR_UNITY_ADS_GAME_ID";

    private int datan;
    private int watchnum;

    /// <summary>
    /// z holds the prompt's current z and oldz the previous frame's, so Update resizes only when z
    /// changes.
    /// </summary>
    public float z;
    public float oldz;

    // Use this for initialization
    void Start () {
        boxcollider = gameObject.GetComponent<BoxCollider2D>();
        _money = GameObject.FindWithTag("money");
        datan = PlayerPrefs.GetInt("datanumber");

        z = _money.transform.localPosition.z;
        if (z == 3)
        {
            // A zero-size collider stops this button receiving clicks while hidden; "yes" gets a
            // 3x1 area and "no" a 1x1 one, told apart by GameObject name.
            boxcollider.size = new Vector2(0, 0);
        }
        else if (z == -3)
        {
            if (this.transform.name == "yes")
            {
                boxcollider.size = new Vector2(3, 1);
            }
            else if (this.transform.name == "no")
            {
                boxcollider.size = new Vector2(1, 1);
            }
        }
    }
    
    // Update is called once per frame
    void Update () {

        z = _money.transform.localPosition.z;

        if (z != oldz)
        {
            if (z == 3)
            {
                boxcollider.size = new Vector2(0, 0);
            }
            else if (z == -3)
            {
                if (this.transform.name == "yes")
                {
                    boxcollider.size = new Vector2(3, 1);
                }
                else if (this.transform.name == "no")
                {
                    boxcollider.size = new Vector2(1, 1);
                }
            }
        }

        oldz = z;
    }

    void Awake()
    {
        if (this.transform.name == "yes")
        {
            // Only the "yes" instance initializes ads, so the "no" button does not initialize them
            // again.
            Advertisement.Initialize(gameID, false);
        }
    }

    public void ShowAd(string zone = "")
    {
        if (string.Equals(zone, string.Empty))
        {
            zone = null;
        }

        ShowOptions options = new ShowOptions();
        options.resultCallback = AdCallbackhandler;

        // If no ad is ready, nothing is shown and the callback never runs, so no reward is given.
        if (Advertisement.isReady(zone))
        {
            Advertisement.Show(zone, options);
        }
    }

    void AdCallbackhandler(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("Ad Finished. Rewarding player...");
                // watchnum is one global counter, not suffixed by save slot; moneybuff set to 1 is
                // what moneyeffect polls every frame.
                watchnum = PlayerPrefs.GetInt("watchnum");
                watchnum = watchnum + 1;
                PlayerPrefs.SetInt("watchnum", watchnum);
                PlayerPrefs.SetInt("moneybuff", 1);
                break;

            case ShowResult.Skipped:
                Debug.Log("Ad skipped. Son, I am dissapointed in you");
                break;

            case ShowResult.Failed:
                Debug.Log("I swear this has never happened to me before");
                break;
        }
    }

    private IEnumerator WaitForAd()
    {
        float currentTimeScale = Time.timeScale;
        Time.timeScale = 0f;

        yield return null;

        while (Advertisement.isShowing)
        {
            yield return null;
        }

        Time.timeScale = currentTimeScale;
    }

    void OnMouseUp()
    {
        if (this.transform.name == "yes")
		{
            ShowAd();
            // Resumes time paused by moneybuff's click and moves the prompt to z 3, which Update
            // then answers by shrinking both colliders.
            Time.timeScale = 1f; //시간을 증가
            _money.transform.localPosition = new Vector3(0, 0, 3); //위치를 설정
        }
        else if (this.transform.name == "no")
        {
            Time.timeScale = 1f; //시간을 증가
            _money.transform.localPosition = new Vector3(0, 0, 3); //위치를 설정
        }
    }
}
