using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does what Unity would do with the game's first scene, then reads typed lines that stand in for
/// the player's touches and keys, printing the game's status after each.
/// </summary>
public static class Program
{
	public static void Main()
	{
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				Do(line.Split(' ', 3));
			}
			catch (Exception e)
			{
				Console.WriteLine("cannot do '" + line + "': " + e.Message);
			}
			Console.WriteLine(Status());
		}
	}

	/// <summary>
	/// The first scene: the GameManager with its prefabs filled as the inspector would, and the
	/// scenes it loads, blank placeholders holding only what the scripts look up.
	/// </summary>
	public static void Boot()
	{
		GameManager manager = new GameObject("GameManager").AddComponent<GameManager>();
		Prefabs prefabs = new Prefabs();
		foreach (var field in typeof(Prefabs).GetFields())
		{
			field.SetValue(prefabs, new GameObject(field.Name));
		}
		prefabs.windowVictory.AddComponent<WindowVictory>();
		prefabs.windowFailure.AddComponent<WindowFailure>();
		RateButton(prefabs.windowPreClose);
		ButtonRateMe button = RateButton(prefabs.popUpRateMe);
		button.spriteTextOne = Child("textOne", prefabs.popUpRateMe).AddComponent<UISprite>();
		button.spriteTextTwo = Child("textTwo", prefabs.popUpRateMe).AddComponent<UISprite>();
		foreach (var field in typeof(Prefabs).GetFields())
		{
			Engine.MakePrefab((GameObject) field.GetValue(prefabs));
		}
		manager.prefabs = prefabs;
		Engine.buildScene = BuildScene;
	}

	static ButtonRateMe RateButton(GameObject window)
	{
		ButtonRateMe button = Child("ButtonRateMe", window).AddComponent<ButtonRateMe>();
		button.parentWindow = window;
		return button;
	}

	static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static void BuildScene(string name)
	{
		if (name == "Loading")
		{
			new GameObject("Loading").tag = "LOADING";
		}
		else if (name == "MainMenu")
		{
			GameObject tractor = new GameObject("rotatingTractor");
			foreach (string part in new[] { "body", "Whl RL", "Whl RR", "Whl FL", "Whl FR" })
			{
				Child(part, tractor).AddComponent<Renderer>();
			}
		}
		else if (name.StartsWith("Level"))
		{
			GameObject bus = new GameObject("Bus");
			bus.tag = "VEHICLE";
			Child("BusGate", bus).transform.position = new Vector3(2, 0, 0);
			new GameObject("Accelerator").AddComponent<Accelerator>();
			new GameObject("Brake").AddComponent<Brake>();
			new GameObject("SteeringWheel").AddComponent<SteeringWheel>();
			GameObject passenger = new GameObject("Passenger");
			passenger.transform.position = new Vector3(2, 0, 9);
			passenger.AddComponent<Animation>();
			passenger.AddComponent<MovePerson>();
			GameObject coins = new GameObject("Coins");
			coins.AddComponent<UILabel>();
			coins.AddComponent<coinsCount>();
		}
	}

	static void Do(string[] words)
	{
		GameManager manager = GameManager.Instance;
		if (words[0] == "wait")
		{
			Engine.Run(float.Parse(words[1]));
		}
		else if (words[0] == "key")
		{
			Engine.PressKey(Enum.Parse<KeyCode>(words[1]));
		}
		else if (words[0] == "state")
		{
			manager.stateManager.PushState((IGameState) typeof(GameStates).GetField(words[1]).GetValue(manager.gameStates));
		}
		else if (GameObject.Find(words[0]) == null)
		{
			Console.WriteLine("no object " + words[0]);
		}
		else
		{
			GameObject.Find(words[0]).SendMessage(words[1], words.Length > 2 ? Argument(words[2]) : null);
		}
	}

	// true/false, a number, X,Y for a drag, else a word.
	static object Argument(string word)
	{
		string[] xy = word.Split(',');
		if (bool.TryParse(word, out bool flag))
		{
			return flag;
		}
		if (xy.Length == 2)
		{
			return new Vector2(float.Parse(xy[0]), float.Parse(xy[1]));
		}
		return float.TryParse(word, out float number) ? number : word;
	}

	static string Status()
	{
		GameManager manager = GameManager.Instance;
		GameObject coins = GameObject.Find("Coins");
		return "[" + manager.stateManager?.GetCurrentState().GetType().Name + "] timeScale " + Time.timeScale
			+ ", level " + manager.currentLevelIndex + ", gear " + (Constants.drivingPhase) manager.currentGear
			+ ", accelerating " + manager.accelerating + ", wheel " + manager.acumWheelRotation
			+ (coins ? ", " + coins.GetComponent<UILabel>().text : "")
			+ " | " + string.Join(", ", Engine.Live().Where(gameObject => gameObject.transform.parent == null).Select(gameObject => gameObject.name));
	}
}
