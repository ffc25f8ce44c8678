// The start: does Unity's part for the level scene and the ads test scene, which are not written here.
// dotnet run --project example -- WORLD LEVEL [iswin|isLevelFail|BUTTON]...
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public static class Program
{
	static MonoBehaviour[] scripts;

	// Builds the level scene's objects and the ads test scene's Test, wakes and starts them, then
	// runs one frame.
	public static gameController Build(int level)
	{
		mainmenu.currentlevel = level;
		SceneManager.LoadScene("level");
		var gc = new gameController {
			player = new GameObject("player"),
			playerPosition = Enumerable.Range(1, 15).Select(i => new GameObject("spawn point " + i) { transform = { position = new Vector3(i * 10, 0, 0) } }).ToArray(),
			enemies = Enumerable.Range(1, 15).Select(i => Off("group " + i)).ToArray(),
			main_menu = new[] { Off("win"), Off("fail"), Off("pause") },
			healthslider = new Slider(),
			score = new Text(),
			audio = new AudioSource(),
			clip = new AudioClip { name = "headshot" },
			clip1 = new AudioClip { name = "level start" },
		};
		scripts = new MonoBehaviour[] { new FPSPlayer(), gc, new Test() };
		Send("Awake");
		Send("Start");
		Send("Update");
		return gc;
	}

	public static void Send(string message)
	{
		foreach (var script in scripts)
			script.SendMessage(message);
	}

	static GameObject Off(string name)
	{
		var o = new GameObject(name);
		o.SetActive(false);
		return o;
	}

	static string On(GameObject[] objects) => string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name));

	static void Main(string[] args)
	{
		PlayerPrefs.SetInt(args[0] + "levels", 1);
		var gc = Build(int.Parse(args[1]));
		Print(gc, "start");
		foreach (var arg in args.Skip(2))
		{
			if (arg == "iswin") gc.iswin = true;
			else if (arg == "isLevelFail") gc.isLevelFail = true;
			else Send(arg);
			Send("Update");
			Print(gc, arg);
		}
	}

	static void Print(gameController gc, string step)
	{
		Console.WriteLine($"{step}: player at {gc.player.transform.position}, enemies on [{On(gc.enemies)}], menus open [{On(gc.main_menu)}], timeScale {Time.timeScale}, health {gc.healthslider.value}, score {gc.score.text}, banner {(AdsManager.defaultManager.bannerUp ? "up" : "down")}, lvl {PlayerPrefs.GetInt("lvl")}, lvlsnow {PlayerPrefs.GetInt("lvlsnow")}, scene {SceneManager.GetActiveScene().name}");
	}
}
