/*
 * Drives a character viewer's menu. On start it builds a toolbar button for each available
 * character and locks the ones not yet bought. A pressed button either places that character or
 * opens a purchase panel. Availability, unlock state, credits and a promo flag are all kept in
 * PlayerPrefs. A placed character is loaded from Resources, handed to TouchControl as its
 * container and moved in front of the camera a moment later. The lock, remove and buy actions then
 * work on that container.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ProgramControl : MonoBehaviour, IReceiveButtonEvent {

	public Animation anim;
	public TouchControl touchControl;
	public GameObject canvas;
	public GameObject camera;
	public GameObject object_in_scene;
	public GameObject objects;
	public GameObject panel_remove;
	public GameObject panel_buy_character;
	public Vector3 distance_of_camera;
	public Button btn_lock_go;
	public Sprite[] sprite_lock_unlock;

	public string[] prefabToLoadSTR;
	public int[]	creditsToUnlock;
	public int		number_of_characters = 1;

	public AudioClip	clickSound, buySound;
	public Image		buyItemIcon;
	public Text			txtCreditsAvailable, txtCreditsToSpend;
	public Button		buyButton;

	public Button		button_menu_character_pf;
	public Transform	content_buttons_menu;
	public Sprite[]		charactersIcon;
	public Text			text_number_of_characters;
	
	/// <summary>
	/// Mirrors whether TouchControl has the placed object locked; LockUnlockGO flips it and
	/// AddObject resets it to locked.
	/// </summary>
	private bool is_lock;
	/// <summary>
	/// Buttons in the order they were created; BuyItem looks up a button by using itemSelectedToBuy
	/// as its position in this list.
	/// </summary>
	private List<Button> buttonList = new List<Button>();
	
	/// <summary>
	/// Set by UseCreditsToBuy and read by BuyItem, so the panel's buy button acts on the item that
	/// was last shown.
	/// </summary>
	private int		itemSelectedToBuy;

	/// <summary>
	/// While this is true, Update waits for a click to bring the hidden canvas back.
	/// </summary>
	private bool menuHidden;
	
	void Start(){

		// The promo animation plays on each start until OpenPromoLink stores the flag as 1.
		if(PlayerPrefs.GetInt("GorgiarIconOpen", 0) == 0)
		{
			anim.Play();
		}
		// Characters 0 to 2 are marked available on every start; any other index gets a button
		// only if its key already holds 1.
		PlayerPrefs.SetInt("EntertainmentGEOAvailable0", 1);
		PlayerPrefs.SetInt("EntertainmentGEOAvailable1", 1);
		PlayerPrefs.SetInt("EntertainmentGEOAvailable2", 1);
		
		//Set Default Unlock
		PlayerPrefs.SetInt("EntertainmentGEOUnlock0", 1);
		
		//create button list
		for(int i=0;i<this.prefabToLoadSTR.Length;i++)
		{
			if(PlayerPrefs.GetInt("EntertainmentGEOAvailable" + i, 0) == 1)
			{
				Button btn = Instantiate(button_menu_character_pf) as Button;
				this.buttonList.Add(btn);
				EntertainmentItemsToolbar itemsToolbarBtn = btn.GetComponent<EntertainmentItemsToolbar>();
				itemsToolbarBtn.SetProgramControl(this);
				itemsToolbarBtn.SetIndex(i);
				itemsToolbarBtn.SetSprite(charactersIcon[i]);
				
				#region Register Listener
				// The lambda captures itemsToolbarBtn, which is declared inside the loop body, so
				// each button calls its own toolbar component.
				btn.onClick.AddListener(() => {
					itemsToolbarBtn.ButtonPressed();
				});
				#endregion
				
				// Reparenting keeps the world scale, so localScale is reset to one afterwards to
				// stop the layout parent from resizing the button.
				btn.transform.parent = this.content_buttons_menu;
				btn.GetComponent<RectTransform>().localScale = Vector3.one;
				
				if(PlayerPrefs.GetInt("EntertainmentGEOUnlock" + i, 0) == 1)
				{
					itemsToolbarBtn.Unlock();
				}else
				{
					itemsToolbarBtn.Lock();
				}
			}
		}
	}

	/// <summary>
	/// Stores the opened flag first, so the promo animation no longer plays on later starts, and
	/// then opens the external page.
	/// </summary>
	public void OpenPromoLink()
	{
		PlayerPrefs.SetInt("GorgiarIconOpen", 1);
		Application.OpenURL("market://details?id=com.Almelio.Gorgiar");
	}

	public void HideMenu()
	{
		menuHidden = true;
		canvas.SetActive(false);
	}

	/// <summary>
	/// The first left mouse press while the menu is hidden shows the canvas again.
	/// </summary>
	void Update()
	{
		if(menuHidden)
		{
			if(Input.GetMouseButtonDown(0))
			{
				menuHidden = false;
				canvas.SetActive(true);
			}
		}
	}
	
	/// <summary>
	/// Parents the object to the camera to place it at distance_of_camera in camera space, then
	/// moves it back under objects. Reparenting keeps the world position, so the object stays in
	/// front of where the camera was.
	/// </summary>
	public void PositionFrontCamera() {
		this.object_in_scene = this.gameObject.GetComponent<TouchControl>().container;
		if(this.object_in_scene != null){
			this.object_in_scene.transform.parent = camera.transform;
			this.object_in_scene.transform.localPosition = this.distance_of_camera;	
			this.object_in_scene.transform.parent = this.objects.transform;
		}
	}

	public void LoadScene(string scene){
		Application.LoadLevel(scene);
	}

	/// <summary>
	/// Unlocked items are placed straight away, while locked ones open the purchase panel instead.
	/// </summary>
	public void ItemSelected(int ind)
	{
		if(PlayerPrefs.GetInt("EntertainmentGEOUnlock" + ind, 0) == 1)
		{
			AddObject(ind);
		}else
		{
			UseCreditsToBuy(ind);
		}
	}
	
	public void UseCreditsToBuy(int ind)
	{
		buyItemIcon.sprite 							= charactersIcon[ind];
		txtCreditsAvailable.text					= PlayerPrefs.GetInt(GameStats.creditsSTR, 0).ToString();
		txtCreditsToSpend.text						= creditsToUnlock[ind].ToString();
		
		itemSelectedToBuy							= ind;
		
		// The buy button is enabled only when the stored credits cover the price, and equal is
		// enough: 100 credits against a price of 100 enables it.
		if(PlayerPrefs.GetInt(GameStats.creditsSTR, 0) < creditsToUnlock[ind])
		{
			buyButton.interactable = false;
		}else
		{
			buyButton.interactable = true;
		}
		
		this.panel_buy_character.SetActive(true);
		
	}
	
	public void BuyItem()
	{
		// Reduces the stored credits by the price of the item UseCreditsToBuy stored, then marks
		// that item unlocked.
		PlayerPrefs.SetInt(GameStats.creditsSTR, PlayerPrefs.GetInt(GameStats.creditsSTR, 0) - creditsToUnlock[itemSelectedToBuy]);
		PlayerPrefs.SetInt("EntertainmentGEOUnlock" + itemSelectedToBuy, 1);

		// The achievement unlocks only when indices 1 and 2 are unlocked under all three key
		// families. These reads have no default, so a missing key counts as 0.
		if(PlayerPrefs.GetInt("EntertainmentGEOUnlock" + 1) == 1)
		{
			if(PlayerPrefs.GetInt("EntertainmentGEOUnlock" + 2) == 1)
			{
				if(PlayerPrefs.GetInt("EntertainmentARMarkerUnlock" + 1) == 1)
				{
					if(PlayerPrefs.GetInt("EntertainmentARMarkerUnlock" + 2) == 1)
					{
						if(PlayerPrefs.GetInt("EntertainmentARBattleUnlock" + 1) == 1)
						{
							if(PlayerPrefs.GetInt("EntertainmentARBattleUnlock" + 2) == 1)
							{
								GPGManager.UnlockAchievement(Type_Achievements.OnHolidays);
							}
						}
					}
				}
			}
		}
		
		// The sound plays through this object's AudioSource only when a clip is assigned.
		if(this.buySound != null)
		{
			this.audio.PlayOneShot(this.buySound);
		}
		
		this.panel_buy_character.SetActive(false);
		// The toolbar button switches to unlocked at once, without the list being rebuilt.
		this.buttonList[itemSelectedToBuy].gameObject.GetComponent<EntertainmentItemsToolbar>().Unlock();
	}

	/// <summary>
	/// Does nothing until an object has been placed. Otherwise it toggles the lock, swaps the
	/// button sprite (index 0 for locked, 1 for unlocked) and tells TouchControl.
	/// </summary>
	public void LockUnlockGO(){
		if(this.object_in_scene != null){
			if(this.is_lock){
				this.is_lock = false;
				btn_lock_go.image.sprite = this.sprite_lock_unlock[1];
				this.gameObject.GetComponent<TouchControl>().UnlockGO();
			}else{
				this.is_lock = true;
				btn_lock_go.image.sprite = this.sprite_lock_unlock[0];
				this.gameObject.GetComponent<TouchControl>().LockGO();
			}
		}
	}

	/// <summary>
	/// The remove panel opens only when something has been placed.
	/// </summary>
	public void ShowPanelRemove(){
		if(this.object_in_scene != null){
			this.panel_remove.SetActive(true);
		}
	}
	public void RemoveObject(){
		// Destroys whatever TouchControl holds as its container, which AddObject sets to the
		// placed object.
		Destroy(this.gameObject.GetComponent<TouchControl>().container);
		this.panel_remove.SetActive(false);
	}

	public void AddObject(int index){
		// An empty prefab path skips placement entirely.
		if(this.prefabToLoadSTR[index] != string.Empty){
			// Unused assets are released before the new prefab is loaded.
			Resources.UnloadUnusedAssets();	
			this.object_in_scene = (GameObject)UnityEngine.Object.Instantiate(Resources.Load<GameObject>(this.prefabToLoadSTR[index]));
			// Each new object starts locked, with the sprite and the TouchControl state set to
			// match.
			this.is_lock = true;
			btn_lock_go.image.sprite = this.sprite_lock_unlock[0];
			this.gameObject.GetComponent<TouchControl>().LockGO();
			TransformGO tr = this.object_in_scene.AddComponent<TransformGO>();
			tr.SetTouchControl(touchControl);
			this.object_in_scene.transform.parent = this.objects.transform;
			this.touchControl.SetContainer(this.object_in_scene);
			// Positioning is delayed by 0.2 seconds and is called by name through Invoke, so it
			// depends on the method keeping the name PositionFrontCamera.
			this.Invoke("PositionFrontCamera", 0.2f);
		}
	}
}
