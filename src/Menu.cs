/*
 * Toggles a menu between shown and hidden, playing the matching animation clip and remembering
 * which state it last asked for.
 */
using UnityEngine;

public class Menu : MonoBehaviour {
	
	public Animation menu;
	public bool is_show_menu;

	void Start(){
		is_show_menu = false;
	}

	public void ShowMenu(){
		if(is_show_menu){
			is_show_menu = false;
			menu.Play("HideMenu");
		}else{
			is_show_menu = true;
			menu.Play("ShowMenu");
		}
	}
}
