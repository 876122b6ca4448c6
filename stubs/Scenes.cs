// Stand-in for the game's six engine scenes, which are not written: each level is built from blank
// placeholder objects, named as the scripts look them up, with the game's scripts attached where
// the scenes put them. Every position starts at 0.
using UnityEngine;

public static class Scenes
{
	public static void Build (int level)
	{
		switch (level) {
		case 0:
			new GameObject("MainMenu").AddComponent<Mainmenu>();
			new GameObject("Sound").AddComponent<soundController>();
			new GameObject("ExitDialog").AddComponent<ExitGame>();
			new GameObject("Play").AddComponent<ButtonRotation>();
			Blank("Soap Bubbles", "titleName", "rightImage", "leftImage", "feedback", "moreFun");
			break;
		case 1:
			new GameObject("Selection").AddComponent<selectionLevel>();
			Blank("sound");
			break;
		case 2:
			new GameObject("BathScene").AddComponent<Bath>();
			Draggable("soap", "shawer", "towel");
			Parent("SoapObject", "buble", "buble2");
			Parent("DropWater", "drop", "drop2");
			Blank("boy", "Eyes", "bg", "tub", "hand", "Soap Bubbles", "SoapBubbleA", "whiteStarParticale", "WaterDropSystem",
				"SoapSound", "shawarSound", "CompSound", "LevelComplete", "NextArrow");
			break;
		case 3:
			new GameObject("CareScene").AddComponent<Care>();
			Draggable("OilDrop", "lotionDrop", "baby-Powder", "baby-feeder");
			// The drops are poured in, so they start at no size.
			GameObject.Find("OilDrop").transform.localScale = GameObject.Find("lotionDrop").transform.localScale = new Vector3(0, 0, 0);
			Blank("baby-boy-black", "Eyes", "hand", "baby-oil", "baby-lotion", "OilMask", "lotionMask", "Particle System", "lotionParticle",
				"powderSystem", "whiteStarParticale", "liquidDropSound", "LiquidSound", "CompSound", "powdersound", "MilkSound", "levelcomplete", "NextCall");
			break;
		case 4:
			new GameObject("DressScene").AddComponent<DressUp>();
			Blank("Baby", "Eyes", "trousertScreen", "shirtScreen", "CapScreen", "sockScreen", "trouser", "shirt", "cap", "sock",
				"SelectionSound", "whiteStarParticale");
			break;
		case 5:
			new GameObject("FinalScene").AddComponent<finalScript>();
			Blank("Particles", "home", "rate", "restart", "shirt", "trouser", "cap", "sock");
			break;
		}
	}

	static void Blank (params string[] names)
	{
		foreach (string name in names)
			new GameObject(name);
	}

	static void Draggable (params string[] names)
	{
		foreach (string name in names)
			new GameObject(name).AddComponent<Drag>();
	}

	static void Parent (string name, params string[] children)
	{
		Transform parent = new GameObject(name).transform;
		foreach (string child in children)
			new GameObject(child).transform.parent = parent;
	}
}
