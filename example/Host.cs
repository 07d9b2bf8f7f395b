// The host's part, which the Unity player does for the game: builds each scene as the game's scene
// holds it, runs frames of 1/60 s and passes on typed input.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Host {
	/// <summary>
	/// The sticks held between a drag and a drop. A stick gets OnBeginDrag only when a drag finds
	/// it missing here, so drag, drag, drop gives one begin, two drags and one end.
	/// </summary>
	static HashSet<MonoBehaviour> dragging = new HashSet<MonoBehaviour>();
	
	/// <summary>
	/// Starts on the menu, then runs each line of standard input as one command until the input
	/// ends.
	/// </summary>
	static void Main() {
		Load("Menu");
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}
	
	/// <summary>
	/// The builder must be set before Engine.Load calls it. One frame then runs, so each active new
	/// script gets Start and a first Update before the next command.
	/// </summary>
	public static void Load(string scene) {
		Engine.build = Build;
		Engine.Load(scene);
		Engine.Frame(1 / 60f);
	}
	
	/// <summary>
	/// Splits on spaces, and the first word picks the command. For example, "drag L 120 90" drags
	/// the left stick to pixel (120, 90), and "click Play" presses the button whose method is named
	/// Play.
	/// </summary>
	public static void Run(string line) {
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		switch (w.Length > 0 ? w[0] : "") {
		case "click":
			Button button = Engine.All<Button>().FirstOrDefault(b => b.onClick.Method.Name == w[1]);
			if (button) button.onClick();
			else Console.WriteLine("no button calls " + w[1]);
			break;
		case "drag":
		case "drop":
			// The second word picks the stick by its type name, so "L" finds JoystickHandlerL.
			MonoBehaviour knob = Engine.All<MonoBehaviour>().FirstOrDefault(c => c.GetType().Name == "JoystickHandler" + w[1]);
			PointerEventData e = new PointerEventData();
			if (!knob) Console.WriteLine("no stick " + w[1]);
			else if (w[0] == "drop") {
				dragging.Remove(knob);
				((IEndDragHandler)knob).OnEndDrag(e);
			} else {
				e.position = new Vector2(float.Parse(w[2]), float.Parse(w[3]));
				if (dragging.Add(knob)) ((IBeginDragHandler)knob).OnBeginDrag(e);
				((IDragHandler)knob).OnDrag(e);
			}
			break;
		case "touch":
			Touch touch = new Touch { position = new Vector2(float.Parse(w[1]), float.Parse(w[2])) };
			touch.phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), w[3]);
			Input.touches = new[] { touch };
			Engine.Frame(1 / 60f);
			// The touch is cleared after its single frame, so a held finger needs one command per
			// frame.
			Input.touches = new Touch[0];
			break;
		case "wait":
			// Runs whole frames: "wait 2" runs 120 frames of 1/60 s.
			for (int i = (int)Math.Round(float.Parse(w[1]) * 60); i > 0; i--)
				Engine.Frame(1 / 60f);
			break;
		case "show":
			Console.WriteLine(Application.loadedLevelName);
			foreach (GameObject o in Engine.objects.Where(o => o.activeInHierarchy)) {
				Text text = o.GetComponent<Text>();
				// C#'s % keeps the sign, so the added 360 and the second % map any angle into 0 to
				// 360: -90 gives (-90 + 360) % 360 = 270.
				float angle = (o.transform.localEulerAngles.y % 360 + 360) % 360;
				Console.WriteLine("  " + o.name + " " + o.transform.position + " " + angle.ToString("0") + (text ? " " + text.text : ""));
			}
			break;
		default:
			Console.WriteLine("unknown command: " + line);
			break;
		}
	}
	
	/// <summary>
	/// Engine.Load calls this with each scene's name. The Island returns early because Island adds
	/// its own Sounds and no AdsController. Every other name, an unlisted one too, gets both.
	/// </summary>
	static void Build(string scene) {
		switch (scene) {
		case "Menu":
			MenuScript menu = Object<MenuScript>("Menu");
			menu.textButtonPlay = Object<Text>("PlayText");
			menu.buttonResetToLevel1 = Button("ResetButton", menu.ResetToLevel1);
			Button("PlayButton", menu.Play);
			Button("MoreButton", menu.More);
			break;
		case "Island":
			Island();
			return;
		case "LevelComplete":
			LevelCompleteManager complete = Object<LevelCompleteManager>("LevelComplete");
			// The script's audio property reads the AudioSource on its own object, so it needs
			// this one.
			complete.gameObject.AddComponent<AudioSource>();
			complete.textStatus = Object<Text>("StatusText");
			complete.textBest = Object<Text>("BestText");
			complete.textScore = Object<Text>("ScoreText");
			complete.stars = Stars();
			Button("NextButton", complete.NextLevel);
			Button("MenuButton", complete.Menu);
			break;
		case "GameOver":
			GameOverScript over = Object<GameOverScript>("GameOver");
			over.gameObject.AddComponent<AudioSource>();
			over.gameObject.AddComponent<ResetGameScript>();
			over.textBest = Object<Text>("BestText");
			over.textScore = Object<Text>("ScoreText");
			over.stars = Stars();
			Button("PlayAgainButton", over.PlayAgain);
			Button("MenuButton", over.Menu);
			break;
		}
		Sounds();
		Object<AdsController>("AdsController");
	}
	
	static void Island() {
		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.transform.position = new Vector3(0, 30, 0);
		// Colliders touch when their centres are closer than the sum of their radii, so a zombie
		// of radius 1 reaches the player within 2 units.
		player.AddComponent<Collider>().radius = 1;
		player.AddComponent<AudioSource>();
		player.AddComponent<ObjectCount>();
		GameScript game = player.AddComponent<GameScript>();
		game.gruntSound = Clip("gruntSound");
		game.textAmmo = Object<Text>("AmmoText");
		game.textGrenade = Object<Text>("GrenadeText");
		
		// The zombie template is inactive, so Engine.All skips it and it runs nothing.
		// GameScript.Start places active copies, and the ZombieBiped child below is copied with
		// it.
		GameObject zombie = Prefab("Zombie");
		zombie.tag = "ZombieHuman";
		zombie.AddComponent<Collider>().radius = 1;
		ZombieHuman zombieHuman = zombie.AddComponent<ZombieHuman>();
		zombieHuman.bloodSplatterSmall = Prefab("BloodSplatterSmall");
		zombieHuman.bloodSplatter = Prefab("BloodSplatter");
		Object<Animation>("ZombieBiped", zombie);
		game.zombie = zombie;
		
		// The camera is a child of the player, so it moves and turns with it. The gun and the
		// muzzle flash hang below the camera in turn.
		GameObject camera = Object<Camera>("Camera", player).gameObject;
		camera.AddComponent<GUILayer>();
		Animation gun = Object<Animation>("Gun", camera);
		gun.clip = "Sway";
		GameObject holder = new GameObject("MuzzleFlashHolder");
		holder.transform.parent = gun.transform;
		GameObject flash = new GameObject("MuzzleFlash");
		flash.transform.parent = holder.transform;
		flash.SetActive(false);
		
		ButtonFire fire = Object<ButtonFire>("ButtonFire");
		fire.player = player;
		fire.gun = gun.gameObject;
		fire.muzzleFlashHolder = holder;
		fire.muzzleFlash = flash;
		fire.crossHair = new GameObject("CrossHair");
		fire.shootSound = Clip("shootSound");
		fire.click = Clip("click");
		UiButton(fire, fire.Shoot);
		
		ButtonGrenade grenade = Object<ButtonGrenade>("ButtonGrenade");
		grenade.grenadePrefab = Prefab("Grenade");
		// Each thrown copy carries a Rigidbody, which every frame moves by its velocity.
		grenade.grenadePrefab.AddComponent<Rigidbody>();
		grenade.swooshSound = Clip("swooshSound");
		grenade.click = Clip("click");
		UiButton(grenade, grenade.ThrowGrenade);
		
		JoystickHandlerL left = Object<JoystickHandlerL>("JoystickL");
		// Pixel positions on the 800 by 480 screen, one stick near each bottom corner.
		left.transform.position = new Vector3(100, 100, 0);
		left.player = player.transform;
		left.gun = gun.transform;
		JoystickHandlerR right = Object<JoystickHandlerR>("JoystickR");
		right.transform.position = new Vector3(700, 100, 0);
		right.player = player.transform;
		Joystick ball = Object<Joystick>("JoystickBall");
		// Viewport fractions, not pixels: HitTest divides the touch by the screen size and allows
		// 0.1. Touches with x from 80 to 240 and y from 48 to 144 pixels hit the ball. The
		// GUIElement is what HitTest looks for.
		ball.transform.position = new Vector3(0.2f, 0.2f, 1);
		ball.gameObject.AddComponent<GUIElement>();
		
		HomeImage home = Object<HomeImage>("Home");
		UiButton(home, home.PressedColor);
		GuiBloodSpatter blood = Object<GuiBloodSpatter>("BloodSpatter");
		blood.bloodImage = Object<Image>("BloodImage", blood.gameObject).gameObject;
		Sounds();
	}
	
	/// <summary>
	/// The name is what show prints and what Transform.Find looks up. With no parent, the object
	/// sits at the root.
	/// </summary>
	static T Object<T>(string name, GameObject parent = null) where T : Component, new() {
		GameObject o = new GameObject(name);
		o.transform.parent = parent ? parent.transform : null;
		return o.AddComponent<T>();
	}
	
	/// <summary>
	/// The template starts inactive, so neither it nor its children run. Instantiate activates each
	/// copy.
	/// </summary>
	static GameObject Prefab(string name) {
		GameObject o = new GameObject(name);
		o.SetActive(false);
		return o;
	}
	
	static AudioClip Clip(string name) {
		return new AudioClip { name = name };
	}
	
	static Button Button(string name, Action onClick) {
		Button button = Object<Button>(name);
		button.onClick = onClick;
		return button;
	}
	
	// An on-screen button: its image, its sound and the script's method.
	static void UiButton(Component script, Action onClick) {
		script.gameObject.AddComponent<Image>();
		script.gameObject.AddComponent<AudioSource>();
		script.gameObject.AddComponent<Button>().onClick = onClick;
	}
	
	static GameObject Stars() {
		GameObject stars = Prefab("Stars");
		stars.AddComponent<ParticleSystem>().duration = 2;
		stars.AddComponent<Stars>();
		return stars;
	}
	
	/// <summary>
	/// Each scene builds its own Sounds, since Engine.Load destroys every object first.
	/// </summary>
	static void Sounds() {
		Sounds sounds = Object<Sounds>("Sounds");
		sounds.gameObject.AddComponent<AudioSource>();
		sounds.clickSound = Clip("clickSound");
		sounds.stepSound = Clip("stepSound");
		sounds.collectSound = Clip("collectSound");
	}
}
