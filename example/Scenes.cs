// The engine's part: the game's three scenes, built in code as the editor lays them out, and
// registered with the host in build order.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static readonly Type[] LoadingScripts = { typeof(loadingscene), typeof(mainmenuslider), typeof(imagfilling) };

	static readonly Type[] MenuScripts =
	{
		typeof(PlayScreen), typeof(LevelSetting), typeof(scrollbarvalue), typeof(ShowAds), typeof(StartAppBackPlugin),
		typeof(imgflng2), typeof(LevelFirst), typeof(native), typeof(control)
	};

	/// <summary>
	/// The components that scripts take from their own object.
	/// </summary>
	static readonly Dictionary<Type, Type[]> Own = new Dictionary<Type, Type[]>
	{
		[typeof(loa_scr)] = new[] { typeof(Animator), typeof(BoxCollider), typeof(BoxCollider) },
		[typeof(doorop)] = new[] { typeof(Animator), typeof(BoxCollider) },
		[typeof(jackscrpt)] = new[] { typeof(Animator), typeof(Animation) },
		[typeof(walk)] = new[] { typeof(BoxCollider) },
		[typeof(cran2)] = new[] { typeof(Slider) },
		[typeof(cran3)] = new[] { typeof(Slider) },
		[typeof(cran4)] = new[] { typeof(Slider) },
		[typeof(scrollbarvalue)] = new[] { typeof(Scrollbar) },
		[typeof(onoff_script)] = new[] { typeof(Renderer) },
		[typeof(m15Direction)] = new[] { typeof(Rigidbody) },
		[typeof(dooranimation)] = new[] { typeof(Animator) },
		[typeof(rock)] = new[] { typeof(Animator) },
		[typeof(chain)] = new[] { typeof(Animator) },
		[typeof(roller1)] = new[] { typeof(Animator) },
		[typeof(roller12)] = new[] { typeof(Animator) },
		[typeof(roller123)] = new[] { typeof(Animator) },
		[typeof(rollerscrpt)] = new[] { typeof(Animator) },
		[typeof(movs)] = new[] { typeof(Animator) },
		[typeof(updownsc)] = new[] { typeof(Animator) },
		[typeof(tianicontrol)] = new[] { typeof(Animator) }
	};

	/// <summary>
	/// Placeholders that their users take a component from.
	/// </summary>
	static readonly Dictionary<string, Type> Carrying = new Dictionary<string, Type>
	{
		["CarGet.RccCamera"] = typeof(Animator),
		["road_elements.truck"] = typeof(Rigidbody),
		["road_materi.body"] = typeof(Renderer),
		["road_materi1.body"] = typeof(Renderer),
		["road_materi2.body"] = typeof(Renderer),
		["manage.anicam"] = typeof(Animator),
		["LevelSetting.btn"] = typeof(Button)
	};

	/// <summary>
	/// Arrays as long as their users index; any other array is empty.
	/// </summary>
	static readonly Dictionary<string, int> Lengths = new Dictionary<string, int>
	{
		["manage.instructions"] = 20, ["manage.levels"] = 26, ["manage.anicam"] = 10,
		["towerkrn.ButtonList"] = 4, ["towerkrn.blocks"] = 4, ["towerkrn.blocks1"] = 4,
		["towerkrn.LevelThreeBlocks"] = 4, ["towerkrn.LevelEightBlocks"] = 4,
		["towerkrn.LevelThirteenBlocks"] = 4, ["towerkrn.LevelEighteenBlocks"] = 4,
		["unloadblocks.blocks"] = 4, ["unloadblocks.blocks1"] = 4,
		["unloadblocks.cubesafter"] = 4, ["unloadblocks.cubesbefore"] = 4,
		["GamePoint.ridbtn"] = 1, ["GamePoint.lvl18cubes"] = 3, ["GamePoint.dvlvl18"] = 3,
		["loa_scr.levelnew"] = 20, ["lvlrestri.levelnew"] = 20, ["loader_script.levels"] = 19,
		["LevelSetting.btn"] = 26, ["LevelSetting.loc"] = 26
	};

	public static void Register()
	{
		Host.AddScene("Loading", () => Build(LoadingScripts));
		Host.AddScene("PlayScreen1", Menu);
		Host.AddScene("Game", Game);
	}

	/// <summary>
	/// The first script of type T in the loaded scene.
	/// </summary>
	public static T Get<T>() where T : Component
	{
		return Host.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	static void Menu()
	{
		Build(MenuScripts);
		// The level buttons stand locked until LevelSetting opens them.
		LevelSetting levels = Get<LevelSetting>();
		foreach (GameObject button in levels.btn)
		{
			button.GetComponent<Button>().interactable = false;
		}
		foreach (GameObject padlock in levels.loc)
		{
			padlock.SetActive(true);
		}
	}

	static void Game()
	{
		// The vehicles come first, so that a look-up by name finds them before a script's object.
		GameObject player = new GameObject("Player") { tag = "Player" };
		player.AddComponent<GamePoint>();
		player.AddComponent<RCC_CarControllerV3>();
		player.AddComponent<BoxCollider>();
		player.AddComponent<Rigidbody>();
		foreach (string name in new[] { "drill", "krn", "rcm", "Road", "ROLLER" })
		{
			new GameObject(name).AddComponent<RCC_CarControllerV3>();
		}
		new GameObject("machine").AddComponent<Rigidbody>();
		new GameObject("parking") { tag = "parkingtag" };
		new GameObject("EndBox") { tag = "EndBox" }.AddComponent<BoxCollider>().isTrigger = true;
		Build(typeof(GamePoint).Assembly.GetTypes()
			.Where(t => t.IsSubclassOf(typeof(MonoBehaviour)) && t != typeof(GamePoint))
			.Except(LoadingScripts).Except(MenuScripts).OrderBy(t => t.Name, StringComparer.Ordinal).ToArray());
		// The five rivals stand on the grid.
		CarGet race = Get<CarGet>();
		foreach (GameObject rival in new[] { race.JafreersonAI, race.SmithcoupeAI, race.ShubertAI, race.MercedesAI, race.LassiterAI })
		{
			rival.tag = "Vehicle";
			rival.SetActive(true);
		}
	}

	/// <summary>
	/// Puts each script on its own object, then wires every empty inspector slot: a script's type
	/// gets that script of the scene, anything else a blank placeholder.
	/// </summary>
	static void Build(Type[] types)
	{
		foreach (Type type in types)
		{
			GameObject o = new GameObject(type.Name);
			o.AddComponent(type);
			foreach (Type part in Own.GetValueOrDefault(type, Type.EmptyTypes))
			{
				o.AddComponent(part);
			}
		}
		MonoBehaviour[] scripts = Host.Objects.SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
		foreach (MonoBehaviour script in scripts)
		{
			foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				if (field.GetValue(script) != null || field.FieldType.IsValueType)
				{
					continue;
				}
				string slot = script.GetType().Name + "." + field.Name;
				Type type = field.FieldType;
				if (type.IsArray)
				{
					Array array = Array.CreateInstance(type.GetElementType(), Lengths.GetValueOrDefault(slot));
					for (int i = 0; i < array.Length; i++)
					{
						array.SetValue(Placeholder(slot, type.GetElementType()), i);
					}
					field.SetValue(script, array);
				}
				else if (type.IsSubclassOf(typeof(MonoBehaviour)))
				{
					field.SetValue(script, scripts.FirstOrDefault(s => s.GetType() == type));
				}
				else
				{
					field.SetValue(script, Placeholder(slot, type));
				}
			}
		}
		foreach (Renderer renderer in Host.Objects.SelectMany(o => o.GetComponents<Renderer>()))
		{
			renderer.materials = new[] { new Material() };
		}
	}

	/// <summary>
	/// A blank stand-in for missing art or a scene object: an inactive object carrying the
	/// component that the slot's type names.
	/// </summary>
	static object Placeholder(string slot, Type type)
	{
		if (type == typeof(Material) || type == typeof(Sprite))
		{
			return Activator.CreateInstance(type);
		}
		GameObject o = new GameObject(slot);
		o.SetActive(false);
		if (Carrying.TryGetValue(slot, out Type carried))
		{
			o.AddComponent(carried);
		}
		if (type == typeof(GameObject))
		{
			return o;
		}
		Component component = o.GetComponents<Component>().FirstOrDefault(c => c.GetType() == type) ?? o.AddComponent(type);
		// A canvas stands off until a script shows it.
		if (component is Canvas canvas)
		{
			canvas.enabled = false;
		}
		return component;
	}
}
