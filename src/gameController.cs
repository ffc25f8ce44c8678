/*
 * Runs one gameplay level. Start reads the level number and enemy total from mainmenu, moves the
 * player to that level's spawn point and activates that level's enemy group. Each frame, Update
 * checks the public iswin and isLevelFail flags; when one is set, it shows the matching main_menu
 * panel with ads and freezes time. Update also copies player health and WeaponBehavior.count into
 * the UI. Button handlers pause, resume, restart or leave the level, and level_complete stores the
 * highest finished level in PlayerPrefs for the active level set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class gameController : MonoBehaviour {

	public GameObject player;
	public GameObject[] playerPosition;
	public GameObject[] enemies;
	public GameObject[] main_menu;
	public Slider healthslider;
	public GameObject headimage;

	public static int total_;

	public bool iswin;
	public bool isLevelFail;
public static gameController instance;
	public  AudioSource audio;
	public AudioClip clip;
	 public  AudioClip clip1;

    public Text score;

	public static int enemyCount;
	// Use this for initialization
	void Start ()
    {



        enemyCount = mainmenu.totalEnemy_;


        AdsManager.defaultManager.HideBanner();



        instance=this;
		// timeScale is global and survives scene loads, and win, fail and pause all set it to 0,
		// so it is reset here.
		Time.timeScale=1;
		audio.PlayOneShot(clip1, 0.5f);
		    // currentlevel starts at 1, so level 1 uses playerPosition[0] and the array needs an
		    // entry for every level.
		    player.transform.position = playerPosition[mainmenu.currentlevel - 1].transform.position;
		total_=mainmenu.totalEnemy_;

		// Levels 1 to 15 each enable enemies[level - 1]; any other level number enables no group.
		if(mainmenu.currentlevel==1)
		{
			enemies[0].SetActive(true);
		}
		if(mainmenu.currentlevel==2)
		{
			enemies[1].SetActive(true);
		}
		if(mainmenu.currentlevel==3)
		{
			enemies[2].SetActive(true);
		}
		if(mainmenu.currentlevel==4)
		{
			enemies[3].SetActive(true);
		}
		if(mainmenu.currentlevel==5)
		{
			enemies[4].SetActive(true);
		}
		if(mainmenu.currentlevel==6)
		{
			enemies[5].SetActive(true);
		}
		if(mainmenu.currentlevel==7)
		{
			enemies[6].SetActive(true);
		}
		if(mainmenu.currentlevel==8)
		{
			enemies[7].SetActive(true);
		}
		if(mainmenu.currentlevel==9)
		{
			enemies[8].SetActive(true);
		}
		if(mainmenu.currentlevel==10)
		{
			enemies[9].SetActive(true);
		}
		if(mainmenu.currentlevel==11)
		{
			enemies[10].SetActive(true);
		}
		if(mainmenu.currentlevel==12)
		{
			enemies[11].SetActive(true);
		}
		if(mainmenu.currentlevel==13)
		{
			enemies[12].SetActive(true);
		}
		if(mainmenu.currentlevel==14)
		{
			enemies[13].SetActive(true);
		}
		if(mainmenu.currentlevel==15)
		{
			enemies[14].SetActive(true);
		}



		

	}
	
	// Update is called once per frame
	void Update ()
    {
        
        
        // win clears iswin, so win and level_complete run once per win rather than every frame.
        if (iswin)
        {

            win();
            level_complete();
        }
		if(isLevelFail)
		{
			fail();
		}

		// Dividing by 100 scales health for a 0 to 1 slider, e.g. 75 hit points gives 0.75.
		healthslider.value=FPSPlayer.instance.hitPoints/100f;

        score.text = WeaponBehavior.count.ToString();


    }


	public void win()
	{
		// Index 0 is the win panel and every other panel is hidden; ads are requested only when
		// the panel was not already active.
		for(int i=0; i<main_menu.Length;i++)
		{
			if(i==0)
			{
				if(main_menu[i].activeSelf==false)
				{
					AdsManager admanager = AdsManager.defaultManager;
					admanager.ShowBanner();
					admanager.ShowAdmobInterstitial();
					main_menu[i].SetActive(true);
				}

			}
			else{
				main_menu[i].SetActive(false);
			}
		}
		Time.timeScale=0;
		iswin=false;
	}
	public void fail()
	{
		// Mirrors win, but index 1 is the fail panel.
		for(int i=0; i<main_menu.Length;i++)
		{
			if(i==1)
			{
				if(main_menu[i].activeSelf==false)
				{
					AdsManager admanager = AdsManager.defaultManager;
                    admanager.ShowBanner();
					admanager.ShowAdmobInterstitial();
					main_menu[i].SetActive(true);
				}

			}
			else{
				main_menu[i].SetActive(false);
			}
		}
		Time.timeScale=0;
		isLevelFail=false;
	}
	public void pause()
	{
		AdsManager admanager = AdsManager.defaultManager;
		// Index 2 is the pause panel; unlike win and fail, ads are shown on every call.
		main_menu[2].SetActive(true);
		admanager.ShowBanner();
		admanager.ShowAdmobInterstitial();
		Time.timeScale=0;
	}
	public void resume()
	{
		AdsManager.defaultManager.HideBanner();
		Time.timeScale=1;
		main_menu[2].SetActive(false);
	}
	public void restart()
	{
		AdsManager.defaultManager.HideBanner();
		Time.timeScale=1;
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}
	public void nextlevel()
	{
		AdsManager.defaultManager.HideBanner();
		PlayerPrefs.SetInt("levelsmenu", 1);
		SceneManager.LoadScene(1);
	}

	public void home()
	{
		AdsManager.defaultManager.HideBanner();
		SceneManager.LoadScene(0);
	}
	public void headsound()
	{
		audio.PlayOneShot(clip, 1f);
	}

	public  void level_complete(){
		// If both keys are 1, only the desert set is updated. Each stored level only rises: with
		// lvl at 5, finishing level 3 keeps 5, and finishing level 6 stores 6.
		if (PlayerPrefs.GetInt ("desertlevels") == 1) {
            if (mainmenu.currentlevel >= PlayerPrefs.GetInt("lvl"))
            {
                PlayerPrefs.SetInt("lvl", mainmenu.currentlevel);
            }
		} else if (PlayerPrefs.GetInt ("snowlevels") == 1) {
			if (mainmenu.currentlevel >= PlayerPrefs.GetInt ("lvlsnow")) {
				PlayerPrefs.SetInt ("lvlsnow", mainmenu.currentlevel);
			}
		}
    }


}
