// Does the engine's part for the Menu scene and no more: builds the scene, starts it, runs its frames and taps
// where standard input says.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Program {

	static readonly Dictionary<string, string> buttons = new Dictionary<string, string> {
		{ "menu_play", "PlayBtn" }, { "menu_setting", "SettingBtn" }, { "menu_store", "StoreBtn" }, { "menu_more", "Moregames" },
		{ "home_setting", "Home_Setting" }, { "home_store", "Home_Store" }, { "more_store", "more_Store" }
	};

	static readonly FieldInfo[] objects = typeof(MainMenu).GetFields().Where(f => f.FieldType == typeof(GameObject)).ToArray();

	/// <summary>
	/// Builds the scene and sends Awake and Start, as the engine does on a load. Object i stands at (2i, 2i), so
	/// no two ever overlap: those moved along x stay left of x -24.
	/// </summary>
	public static MainMenu LoadMenu () {
		Application.LoadLevel("Menu");
		GameObject camera = new GameObject("Camera");
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		MainMenu menu = camera.AddComponent<MainMenu>();
		for (int i = 0; i < objects.Length; i++) {
			string name;
			GameObject go = new GameObject(buttons.TryGetValue(objects[i].Name, out name) ? name : objects[i].Name);
			go.transform.position = new Vector3(2 * i, 2 * i, 0);
			go.AddComponent<Renderer>().material = new Material();
			go.AddComponent<BoxCollider>();
			objects[i].SetValue(menu, go);
		}
		camera.SendMessage("Awake");
		camera.SendMessage("Start");
		return menu;
	}

	static void Main () {
		MainMenu menu = LoadMenu();
		Engine.Run(3);
		Print(menu);
		string line;
		float x, y;
		while ((line = Console.ReadLine()) != null) {
			string[] point = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (point.Length == 2 && float.TryParse(point[0], out x) && float.TryParse(point[1], out y))
				Engine.Tap(x, y);
			Engine.Run(3);
			Print(menu);
		}
	}

	static void Print (MainMenu menu) {
		foreach (FieldInfo field in objects) {
			GameObject go = (GameObject)field.GetValue(menu);
			Console.WriteLine(go.name + " " + go.transform.position.x + " " + go.transform.position.y + " " + go.renderer.material.color.a);
		}
	}
}
