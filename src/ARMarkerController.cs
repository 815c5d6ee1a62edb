/*
 * Builds a menu of item buttons from PlayerPrefs flags and lets the player either place an
 * unlocked item or buy a locked one with stored credits. Start marks items 0 to 2 as available and
 * item 0 as unlocked, then creates one button for each available index and locks or unlocks it.
 * ItemSelected sends an index to AddObject when that item is unlocked, or to UseCreditsToBuy
 * otherwise. BuyItem then charges for the index that UseCreditsToBuy remembered. AddObject keeps
 * at most one placed object, parented to the marker.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using System.Collections.Generic;

public class ARMarkerController : MonoBehaviour,IReceiveButtonEvent {
	
	public Animation anim;
	public Transform ARMarker;
	public GameObject canvas;

	public GameObject objectInstantiated; 
	public DefaultTrackableEventHandler AREventHandler;

	/// <summary>
	/// Resources paths indexed by item. The array's length bounds the button loop in Start, and an
	/// empty entry makes AddObject load nothing.
	/// </summary>
	public string[] prefabToLoadSTR;

	public GameObject panel_buy_character;

	public string baseSTRAvailable = "EntertainmentARMarkerAvailable";
	public string baseSTRUnlock = "EntertainmentARMarkerUnlock";


	/// <summary>
	/// Price for each item index, read by UseCreditsToBuy and BuyItem.
	/// </summary>
	public int[] creditsToUnlock;

	public AudioClip clickSound;
	public AudioClip buySound;
	
	public Image buyItemIcon;
	public Text txtCreditsAvailable;
	public Text txtCreditsToSpend;
	public Button buyButton;
	public Button button_menu_character_pf;

	public Transform content_buttons_menu;

	/// <summary>
	/// Index shown in the buy panel. BuyItem relies on UseCreditsToBuy having set it first.
	/// </summary>
	private int itemSelectedToBuy;
	
	public Sprite[] charactersIcon;

	/// <summary>
	/// Buttons in creation order. BuyItem indexes this list by item index, which lines up only
	/// while every item up to that index is available.
	/// </summary>
	List<Button> buttonList = new List<Button>();

	private void Start ()
	{

		if(anim!=null && PlayerPrefs.GetInt("GorgiarIconOpen",0)==0){
			anim.Play();	
		}
		
		// These flags are written on every Start, so items 0 to 2 are always available and item 0
		// is always unlocked.
		PlayerPrefs.SetInt(baseSTRAvailable + 0,1);
		PlayerPrefs.SetInt(baseSTRAvailable + 1,1);
		PlayerPrefs.SetInt(baseSTRAvailable + 2,1);
		
		PlayerPrefs.SetInt(baseSTRUnlock + 0,1);
		
		for(int i=0;i<prefabToLoadSTR.Length;i++)
		{
			if(PlayerPrefs.GetInt(baseSTRAvailable + i,0) == 1)
			{

				Button menuCharacterButton = Instantiate(button_menu_character_pf) as Button;
				buttonList.Add(menuCharacterButton);

				EntertainmentItemsToolbar itemsToolbar = menuCharacterButton.GetComponent<EntertainmentItemsToolbar>();

				itemsToolbar.SetProgramControl(this);

				itemsToolbar.SetIndex(i);
				// charactersIcon needs an entry for every available index.
				itemsToolbar.SetSprite(charactersIcon[i]);

				menuCharacterButton.onClick.AddListener(()=>{
					itemsToolbar.ButtonPressed();
				});

				// Assigning the parent keeps the world transform and can change the local scale,
				// so the scale is set back to one.
				menuCharacterButton.transform.parent = content_buttons_menu;
				menuCharacterButton.GetComponent<RectTransform>().localScale = Vector3.one;
				
				if(PlayerPrefs.GetInt(baseSTRUnlock + i,0) == 1)
				{
					itemsToolbar.Unlock();
				}else{
					itemsToolbar.Lock();
				}
				
			}
		}
	}


	/// <summary>
	/// Set by HideMenu. The next mouse or touch press seen in Update shows the canvas again.
	/// </summary>
	bool menuHidden;
	public void HideMenu()
	{
		menuHidden = true;
		canvas.SetActive(false);
	}

	void Update()
	{
		if(menuHidden && Input.GetMouseButtonDown(0))
		{
			menuHidden = false;
			canvas.SetActive(true);
		}
	}


	public void LoadScene( string scene  )
	{
		Debug.Log("Load");
		Application.LoadLevel(scene);
		
	}
	
	
	public void OpenPromoLink()
	{

		PlayerPrefs.SetInt("GorgiarIconOpen",1);
		Application.OpenURL( "market://details?id=com.Almelio.Gorgiar"  );
	}
	
	public void OpenMarkerUrl()
	{
		Application.OpenURL("https://downloads.example/marker/VR_CARNET.png");
	}
	
		
	public void ItemSelected(int ind)
	{
		// A missing unlock key reads as 0, so the item opens the purchase panel.
		if(PlayerPrefs.GetInt(baseSTRUnlock + ind,0) == 1)
		{  
			AddObject(ind);
		}else{
			UseCreditsToBuy(ind);
		}
	}
	
	public void UseCreditsToBuy(int ind)
	{

		buyItemIcon.sprite = charactersIcon[ind];

		txtCreditsAvailable.text = PlayerPrefs.GetInt(GameStats.creditsSTR,0).ToString();
		txtCreditsToSpend.text = creditsToUnlock[ind].ToString();
		
		// The buy button stays enabled when credits exactly equal the price.
		if(PlayerPrefs.GetInt(GameStats.creditsSTR,0)<creditsToUnlock[ind])
		{
			buyButton.interactable = false;
		}else{
			buyButton.interactable = true;
		}
		
		itemSelectedToBuy = ind;
		
		panel_buy_character.SetActive(true);
		
		
	}
	

	
	public void BuyItem()
	{
		
		// The balance is reduced by the price. UseCreditsToBuy enabled the buy button only when
		// the balance covered it.
		PlayerPrefs.SetInt(GameStats.creditsSTR,PlayerPrefs.GetInt(GameStats.creditsSTR,0) - creditsToUnlock[itemSelectedToBuy]);
		
		PlayerPrefs.SetInt(baseSTRUnlock + itemSelectedToBuy,1);


		
		// The achievement needs all six flags, indices 1 and 2 under three key prefixes. A missing
		// key reads as 0.
		if(PlayerPrefs.GetInt("EntertainmentGEOUnlock"+1)==1)
		{
			if(PlayerPrefs.GetInt("EntertainmentGEOUnlock"+2)==1)
			{
				if(PlayerPrefs.GetInt("EntertainmentARMarkerUnlock"+1)==1)
				{
					if(PlayerPrefs.GetInt("EntertainmentARMarkerUnlock"+2)==1)
					{
						if(PlayerPrefs.GetInt("EntertainmentARBattleUnlock"+1)==1)
						{
							if(PlayerPrefs.GetInt("EntertainmentARBattleUnlock"+2)==1)
							{
								GPGManager.UnlockAchievement(Type_Achievements.OnHolidays);
							}
						}
					}
				}
			}
		}

		if(buySound!=null)
		{
			audio.PlayOneShot(buySound);
		}
		
		
		panel_buy_character.SetActive(false);
		buttonList[itemSelectedToBuy].gameObject.GetComponent<EntertainmentItemsToolbar>().Unlock();
	}
	

	
	public virtual void AddObject(int index)
	{
		
		// Only one placed object exists at a time, so the previous one is destroyed first.
		if(objectInstantiated!=null)
		{
			Destroy(objectInstantiated);
		}
		
		
		
		if(prefabToLoadSTR[index]!=string.Empty)
		{
			
			Resources.UnloadUnusedAssets();
			objectInstantiated = (GameObject) Instantiate(Resources.Load<GameObject>(prefabToLoadSTR[index]));
			
			// Parented to the marker and centred on it, so it moves with the tracked marker.
			objectInstantiated.transform.parent = ARMarker.transform;
			objectInstantiated.transform.localPosition = Vector3.zero;
			
			// When the marker is not currently tracked, the handler is asked to disable its
			// children, which now include the new object.
			if(!AREventHandler.IsVisible())
			{
				AREventHandler.DisableChildrens();
			}
			
		}
		
	}
	
	
}
