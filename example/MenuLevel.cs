// Level 0, the menu: name login, title, shop, high scores and stats (MNGRGUI, UNLCKMNGR and the
// older Unlocables panel), with the ads and store stand-ins answering the shop.
using UnityEngine;

public static class MenuLevel
{
	public static void Build()
	{
		var menu = new GameObject("MenuManager");
		menu.AddComponent<Achievementmanager>();
		var scores = menu.AddComponent<HScontroller>();
		var ads = new GameObject("Tapjoy").AddComponent<AdsStandin>();
		var store = new GameObject("StoreKit").AddComponent<StoreStandin>();
		store.listener = menu;

		var gui = Parts.Fill(menu.AddComponent<MNGRGUI>());
		gui.log = scores;
		gui.numTextures = Parts.Digits("digit");
		gui.rowSize = new Vector2(900, 20);
		gui.windowMargin = new Vector2(20, 20);
		gui.listMargin = new Vector2(10, 10);

		var shop = Parts.Fill(menu.AddComponent<UNLCKMNGR>());
		shop._tapjoy = ads.gameObject;
		shop._SKAPI = store.gameObject;
		shop.addmngr = ads.gameObject;
		shop.numTextures = Parts.Digits("coindigit");
		shop.popupinap = new GameObject("popupinap").transform;

		var panel = Parts.Fill(menu.AddComponent<Unlocables>());
		panel._SKAPI = store.gameObject;
		panel.rowSize = new Vector2(800, 100);
		panel.numRows = 10;
		panel.windowMargin = new Vector2(20, 100);

		var camera = new GameObject("Main Camera");
		camera.AddComponent<AudioListener>();
		camera.AddComponent<Soundonoff>();
	}
}
