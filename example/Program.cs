// The host example does the engine's part: it builds each scene from plain GameObjects with the project's components,
// runs frames and passes on the commands typed on standard input (../shared/DESIGN.md).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Saves go to a "save" folder under the working directory, which is created here if it does not
// exist yet.
Application.persistentDataPath = Directory.CreateDirectory("save").FullName;
// From here on, every level that Engine loads is filled in by Scenes.Build under the same name.
Engine.buildScene = Scenes.Build;
Engine.Load("Logo");
// Reads one command per line until standard input ends or "quit" arrives, splitting on single
// spaces so a[0] is the command and the rest are its arguments.
for (string line; (line = Console.ReadLine()) != null && line != "quit";)
{
	string[] a = line.Split(' ');
	try
	{
		// Only touch, release and show need an object; naming one that does not exist throws, so
		// the message is printed and the loop carries on.
		GameObject target = a[0] is "touch" or "release" or "show" ? GameObject.Find(a[1]) ?? throw new Exception("no object " + a[1]) : null;
		// Given x and y, the point takes those with the target's own z, e.g. "touch PlayButton 1
		// 2" gives (1, 2, z); otherwise it is the target's position, or zero with no target.
		Vector3 at = a.Length > 3 && target != null ? new Vector3(float.Parse(a[2]), float.Parse(a[3]), target.transform.position.z) : target?.transform.position ?? Vector3.zero;
		switch (a[0])
		{
			// Runs exactly n frames, so zero or a negative count runs none.
			case "frames": for (int i = int.Parse(a[1]); i > 0; i--) Engine.Frame(); break;
			case "touch": UnityInputDetectorBehaviour.Touch(target, at); break;
			case "release": UnityInputDetectorBehaviour.Release(target, at); break;
			// The key is set and then one frame runs so that components can read it; "key" with
			// any other name falls through to the unknown-command error.
			case "key" when a[1] == "escape": Input.keyUp = KeyCode.Escape; Engine.Frame(); break;
			case "drag":
				Input.mouseButton = true;
				// Moves the held mouse in six steps from the first y to the second, one frame
				// each, e.g. "drag 0 10" passes y = 0, 2, 4, 6, 8, 10.
				for (int i = 0; i <= 5; i++) { Input.mousePosition = new Vector3(0, float.Parse(a[1]) + (float.Parse(a[2]) - float.Parse(a[1])) * i / 5, 0); Engine.Frame(); }
				Input.mouseButton = false;
				// One more frame after letting go, so the release is seen.
				Engine.Frame();
				break;
			// Substring(5) drops "type " and keeps the rest of the line, spaces included, as the
			// typed text.
			case "type": TouchScreenKeyboard.current.text = line.Substring(5); TouchScreenKeyboard.current.done = true; break;
			case "level": Engine.Load(a[1]); break;
			case "show": Scenes.Show(target.transform); break;
			case "finish":
				// Records the mini game as updated, then goes through the Loading scene with Main
				// as the scene to load next.
				DataPersistence.shareDataPersistence().miniGameUpdate(true);
				LoadingScreenBehaviour.nextScene = "Main";
				Application.LoadLevel("Loading");
				break;
			default: throw new Exception("unknown command " + line);
		}
	}
	catch (Exception e) { Console.WriteLine(e.Message); }
}
Engine.Quit();

public static class Scenes
{
	/// <summary>
	/// Maps each full path to its object so that children can find their parent; it is emptied on
	/// every Build, so paths only resolve within the current scene.
	/// </summary>
	static Dictionary<string, GameObject> made;

	public static void Build(string level)
	{
		made = new Dictionary<string, GameObject>();
		switch (level)
		{
			case "Logo": O("Logo", 0, 0, typeof(LogoScript)); break;
			case "Loading": O("LoadingScreen", 0, 0, typeof(LoadingScreenBehaviour), typeof(Animation)); break;
			case "Main":
				O("Camera", 0, 30, typeof(Camera), typeof(BuildingScrollingBehaviour));
				O("StartScreen", 0, 30, typeof(StartAnimationBehaviour), typeof(SoundBehavior));
				O("StartScreen/PlayButton", 0, 0, typeof(Animation), typeof(BoxCollider));
				C<AddLockShakerBehaviour>("LockedGame", 0, 0).addLock = O("Lock", 0, 0, typeof(AddLockBehaviour), typeof(Animation));
				O("UIButtons", 0, 0);
				O("CrossPromotion", 0, 0, typeof(CrossPromotionScript));
				O("PromotionScreen", 0, 0, typeof(screenPromotionScript));
				O("DirtyPlates", 0, 0, typeof(DirtyPlatesGameBehaviour));
				GameObject sparks = O("DirtyPlates/Sparks", 0, 0, typeof(Animation));
				for (int i = 0; i < 6; i++)
				{
					// Places alternate x = -2 and 2 and rise 10 per pair, e.g. i = 3 gives (2,
					// 11); each plate starts inactive.
					O($"DirtyPlates/Place{i}", i % 2 * 4 - 2, i / 2 * 10 + 1);
					DirtyPlateBehaviour plate = C<DirtyPlateBehaviour>($"DirtyPlates/Place{i}/Plate", 0, 0, typeof(PackedSprite));
					(plate.plateId, plate.sparks) = (i, sparks);
					plate.gameObject.SetActive(false);
				}
				MainBehaviour main = C<MainBehaviour>("Restaurant", 0, 0);
				for (int floor = 0; floor < 3; floor++)
				{
					O($"Restaurant/Floor{floor}", 0, floor * 10, typeof(TableBehaviour));
					for (int i = floor * 2; i < floor * 2 + 2; i++)
					{
						// Floor f holds chairs 2f and 2f+1, at x = -2 and 2.
						ChairBehaviour chair = C<ChairBehaviour>($"Restaurant/Floor{floor}/Chair{i}", i % 2 * 4 - 2, 0);
						(chair.chairId, chair.floor) = (i, floor);
					}
				}
				O("Restaurant/Floor0/DishBin", -5, 0, typeof(DishBinBehaviour), typeof(PackedSprite), typeof(BoxCollider));
				O("Restaurant/Floor0/DishBin/Glow", 0, 0);
				for (int i = 0; i < 2; i++) C<SitBehaviour>($"Restaurant/Sit{i}", 6 + 2 * i, 0).sitId = i;
				O("Restaurant/Car", 10, 0, typeof(CarSetBehaviour), typeof(Animation));
				O("Restaurant/Car/Body", 0, 0, typeof(Animation));
				O("Restaurant/Car/PassengerMarker", 0, 1);
				O("Restaurant/Panda", -8, 0, typeof(PandaBehaviour), typeof(Animation));
				O("Restaurant/Floor0/CheesePlate", -3, 2, typeof(CheesePlateBehaviour), typeof(PackedSprite));
				O("Restaurant/Floor0/CheesePlate/MouseHouse2_Cheese", 0, 0, typeof(PackedSprite), typeof(BoxCollider));
				O("Restaurant/Floor0/Mouse", 3, 0, typeof(MouseBehaviour));
				O("Restaurant/Floor0/Spider", 0, 5, typeof(SpiderBehaviour), typeof(Animation));
				O("Restaurant/Floor0/Spider/Web", 0, 0);
				foreach (string part in new[] { "Panda/HandDown", "Panda/HandUp", "Panda/Head", "Panda/Head/Mouth", "Panda/Head/Eyes", "Floor0/Mouse/MouseRolyPoly", "Floor0/Mouse/Smoke", "Floor0/Spider/Smoke", "Floor0/Spider/Spider0", "Floor0/Spider/Spider1" })
					C<PackedSprite>("Restaurant/" + part, 0, 0).hidden = part.EndsWith("Spider1");
				O("Restaurant/Floor0/Candles", 4, 2, typeof(CandlesBehaviour));
				for (int i = 0; i < 2; i++) C<PackedSprite>("Restaurant/Floor0/Candles/Light" + i, i, 0).hidden = true;
				O("Restaurant/Floor1/Lantern", 4, 2, typeof(LanternBehaviour));
				O("Restaurant/Floor1/Lantern/Light", 0, 0).SetActive(false);
				// With Prefabs inactive, the templates made under it are inactive in the hierarchy
				// too.
				O("Prefabs", 0, 0).SetActive(false);
				GameObject cloud = O("Prefabs/ThinkingCloud", 0, 0, typeof(ThinkingCloudBehaviour));
				O("Prefabs/ThinkingCloud/Icon", 0, 0, typeof(PackedSprite));
				// Makes one client per enum name in declaration order (cat, dog, rabbit, bear), so
				// the list index is the enum value minus 1; the tuple gives each client the shared
				// cloud and then yields its GameObject.
				main.allAnimals = Enum.GetNames<MiniGameAnimalType>().Select(name => C<RestaurantClientBehaviour>("Prefabs/" + name, 0, 0, typeof(Animation), typeof(BoxCollider))).Select(client => (client.thinkingCloud = cloud, client.gameObject).gameObject).ToList();
				break;
			case "ForParents":
				O("ForParents", 0, 0, typeof(AllBackButtonBehaviour), typeof(ForParentManager), typeof(Animation));
				O("ForParents/ReturnButton", -5, 3, typeof(ReturnToMainBehaviour));
				O("ForParents/ShowPromotionToggle", 0, 2, typeof(OptionToggleButton));
				O("ForParents/ShowPromotionToggle/Back", 0, 0, typeof(tk2dSprite));
				O("ForParents/ShowPromotionToggle/Text", 0, 0, typeof(tk2dTextMesh));
				O("ForParents/ReviewUs", -2, 0, typeof(ReviewUsButtonBehaviour));
				O("ForParents/Subscribe", 0, 0, typeof(SubscribeButtonBehaviour));
				O("ForParents/Like", 2, 0, typeof(LikeButton));
				O("ForParents/TextBar", 0, -2, typeof(TextBarBehaviour), typeof(TextMesh));
				break;
			// Any other level gets just a back button.
			default: O("BackButton", 0, 0, typeof(BackButtonBehaviour)); break;
		}
	}

	// Makes the object at this path, under the one made before at its parent's path, with these components.
	static GameObject O(string path, float x, float y, params Type[] components)
	{
		// A top-level path has no slash, so slash is -1 and the whole path becomes the name; a
		// parent path must already be in made, or the lookup throws.
		int slash = path.LastIndexOf('/');
		GameObject g = made[path] = new GameObject(path.Substring(slash + 1));
		if (slash > 0) g.transform.parent = made[path.Substring(0, slash)].transform;
		g.transform.localPosition = new Vector3(x, y, 0);
		foreach (Type type in components)
		{
			Component c = g.AddComponent(type);
			// Gives every public AudioClip field a clip named after the field, e.g.
			// SoundBehavior.startClip gets a clip named "startClip".
			foreach (FieldInfo f in type.GetFields().Where(f => f.FieldType == typeof(AudioClip)))
				f.SetValue(c, new AudioClip { name = f.Name });
		}
		return g;
	}

	/// <summary>
	/// Adds T before the other components and returns that T.
	/// </summary>
	static T C<T>(string path, float x, float y, params Type[] more) where T : Component => O(path, x, y, more.Prepend(typeof(T)).ToArray()).GetComponent<T>();

	public static void Show(Transform shown)
	{
		// Includes inactive objects and prints each object's path, position and an "inactive"
		// mark, then one word per component; empty words are dropped.
		foreach (Transform t in shown.GetComponentsInChildren<Transform>(true))
			Console.WriteLine(string.Join(" ", new[] { t.path, t.position.ToString(), t.gameObject.activeInHierarchy ? "" : "inactive" }
				.Concat(t.gameObject.GetComponents<Component>().Select(c => c switch
				{
					SpriteBase s => s.hidden ? "hidden" : "shown",
					tk2dSprite s => "sprite:" + s.spriteName,
					tk2dTextMesh m => "text:" + m.text,
					TextMesh m => "text:" + m.text,
					Collider k => k.enabled ? "" : "collider-off",
					_ => ""
				})).Where(s => s != "")));
	}
}
