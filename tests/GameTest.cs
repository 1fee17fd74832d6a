using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a fresh save, as a new player would; the game's own statics are put back
// where a new run of the program has them.
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Random.seed = 4;
		SystemInfo.supportsImageEffects = true;
		Input.acceleration = Vector3.zero;
		Input.SetAxis("Horizontal", 0);
		ArabaSecim.Car = 1;
		colorMenu.ColorCount = 0;
		CarPhysic.ArabaYonLeft = CarPhysic.ArabaYonRight = false;
		CarPhysicEndless.ArabaYonLeft = CarPhysicEndless.ArabaYonRight = false;
		EngineManager.GamePause = false;
	}

	protected static string Do(params string[] lines)
	{
		string shown = "";
		foreach (string line in lines) shown = Host.Run(line);
		return shown;
	}

	// The host on AnaMenu, then the level of that name, as LoadLevel brings it.
	protected static void Level(string name)
	{
		Host.Start();
		Application.LoadLevel(name);
		Do("wait 0");
	}

	protected static void Garage() { Level("garage"); Do("wait 0"); }

	// A race with its countdown over.
	protected static void Race(bool endless)
	{
		Level(endless ? "endless" : "denemeSahne");
		Do("wait 3.1");
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
	protected static UILabel Label(string name) { return Find(name).GetComponent<UILabel>(); }
	protected static string Text(string name) { return Label(name).text; }
	protected static int Int(string label) { return int.Parse(Text(label)); }
	protected static int Total { get { return PlayerPrefs.GetInt("Total"); } }
	protected static T[] All<T>() where T : Component { return Object.FindObjectsOfType<T>(); }

	protected static GameObject Truck()
	{
		GameObject truck = new GameObject("truck");
		truck.tag = "SpawnCar";
		truck.AddComponent<BoxCollider>();
		return truck;
	}

	protected static bool Exists(string name) { return Engine.objects.Any(o => o.name == name); }
}
