/*
 * A UI part marked with the menu it shows, found by menuType.
 */
using UnityEngine;

public class UI_Menu : UI_Part
{
	public UI_Menus.Menu menuType;
}
