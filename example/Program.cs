// Plays Unity's part for the game's scripts: builds the objects a scene would hold, wires their fields and
// buttons, runs the frames, and turns typed commands into the taps, typing and ball contacts a player causes.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// A console host: each input line is handed to one Game, which keeps the scene for as long as the
/// program runs.
/// </summary>
public static class Program
{
	public static void Main()
	{
		var game = new Game();
		string line;
		// Reading stops at the end of input, or once Application.quitting is set, which is checked
		// before each read.
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			game.Command(line);
		}
	}
}

public class Game
{
	/// <summary>
	/// Every button made by MakeButton adds a listener on this component, so Build must set it
	/// before its first MakeButton call; each reload through Load sets it afresh.
	/// </summary>
	PlayButtonSound buttonSound;

	public Game()
	{
		Load();
	}

	/// <summary>
	/// BeginLoad wipes the previous scene and holds back OnEnable, so Build can wire every field
	/// before any script sees it; EndLoad then fires OnEnable on each live behaviour, and Frame
	/// runs Start and the first Update. The constructor and a scene request from a script both come
	/// through here.
	/// </summary>
	void Load()
	{
		Host.BeginLoad();
		Build();
		Host.EndLoad();
		Host.Frame();
	}

	// Runs one typed command, then finishes the frame
	public void Command(string line)
	{
		line = line.Trim();
		// Blank lines and lines starting with # are skipped silently: no echo and no end of frame,
		// so input can carry comment lines.
		if (line == "" || line.StartsWith("#"))
		{
			return;
		}
		Console.WriteLine("> " + line);
		// The split makes at most three parts, so the text of a type command keeps its spaces:
		// "type teamName Meadow Lane XI" gives "type", "teamName" and "Meadow Lane XI".
		string[] words = line.Split(' ', 3);
		// A command without a name gets an empty argument, and no object in this scene has an
		// empty name, so click, type and touch then report it as not live.
		string argument = words.Length > 1 ? words[1] : "";
		switch (words[0])
		{
			case "click":
				// Find returns only objects active in their hierarchy, so buttons on hidden panels
				// can't be clicked; the ?. turns a missing object into a null button.
				Button button = GameObject.Find(argument)?.GetComponent<Button>();
				// A disabled or non-interactable button is reported as locked, and none of its
				// listeners run.
				if (button == null || !button.enabled || !button.interactable)
				{
					Console.WriteLine(argument + (button == null ? " is no live button" : " is locked"));
					break;
				}
				// Listeners run in the order they were added: the click sound from MakeButton,
				// then the button's actions, and for the phase buttons the self-hiding listener
				// last.
				button.onClick.Invoke();
				break;
			case "type":
				InputField field = GameObject.Find(argument)?.GetComponent<InputField>();
				if (field == null)
				{
					Console.WriteLine(argument + " is no live input field");
					break;
				}
				// This acts as if the player typed and left the field: the text is set first, then
				// onEndEdit receives it; "type NAME" with no text clears the field to empty.
				field.text = words.Length > 2 ? words[2] : "";
				field.onEndEdit.Invoke(field.text);
				break;
			case "touch":
				// The second name is optional in the split, so "touch Ball" looks up an empty name
				// and fails the live check.
				GameObject a = GameObject.Find(argument), b = GameObject.Find(words.Length > 2 ? words[2] : "");
				if (a == null || b == null)
				{
					Console.WriteLine("both objects must be live");
				}
				else if (!Physics2D.Contact(a, b))
				{
					Console.WriteLine("the contact is ignored");
				}
				break;
			case "wait":
				// The invariant culture makes "0.5" mean half a second whatever the machine's
				// locale. Host.Run rounds to whole frames of 1/60 s, so 0.5 runs 30 frames and
				// 0.001 runs none. A value that isn't a number throws out of Main.
				Host.Run(float.Parse(argument, System.Globalization.CultureInfo.InvariantCulture));
				break;
			case "show":
				Show();
				break;
			default:
				Console.WriteLine("commands: click NAME, type NAME TEXT, touch A B, wait SECONDS, show");
				break;
		}
		// Only the end-of-frame coroutines run here; Start, Update and timed coroutines move on
		// only through wait, so a click alone advances no game time.
		Host.EndFrame();
		// A script that asks for any scene sets requestedScene. It is reset first so that the
		// rebuild runs once, and Load rebuilds this same scene whatever index was asked for,
		// dropping every object and coroutine of the old one.
		if (SceneManager.requestedScene >= 0)
		{
			SceneManager.requestedScene = -1;
			Load();
		}
	}

	// Prints what the screen shows
	void Show()
	{
		// Host.scene yields objects in creation order, so the listing follows Build; an object
		// hidden by itself or through a parent prints nothing.
		foreach (GameObject o in Host.scene)
		{
			if (!o.activeInHierarchy)
			{
				continue;
			}
			Text text = o.GetComponent<Text>();
			Image image = o.GetComponent<Image>();
			SpriteRenderer renderer = o.GetComponent<SpriteRenderer>();
			Button button = o.GetComponent<Button>();
			InputField field = o.GetComponent<InputField>();
			// An enabled input field shows its text first, and the other parts are appended after
			// it.
			string shown = field != null && field.enabled ? " field: " + field.text : "";
			// Whitespace-only text is left out, so the empty button labels from MakeButton add
			// nothing; newlines are escaped to keep one line per object.
			if (text != null && text.enabled && !string.IsNullOrWhiteSpace(text.text))
			{
				shown += " " + text.text.Replace("\n", "\\n");
			}
			if (image != null && image.enabled)
			{
				// Each image prints its sprite name and colour: a sprite named won in opaque white
				// prints [won #FFFFFFFF].
				shown += " [" + (image.sprite?.name ?? "no sprite") + " " + Hex(image.color) + "]";
			}
			if (renderer != null)
			{
				shown += " [" + (renderer.sprite?.name ?? "no sprite") + " " + Hex(renderer.color) + "]";
			}
			if (button != null && button.enabled)
			{
				// Disabled buttons print nothing as buttons; enabled ones say whether they can be
				// clicked.
				shown += button.interactable ? " (button)" : " (button, locked)";
			}
			// An object with nothing to show, such as a bare container or a collider, is not
			// printed.
			if (shown != "")
			{
				Console.WriteLine(o.name + ":" + shown);
			}
		}
	}

	static string Hex(Color color)
	{
		// The channels go out in r, g, b, a order, each scaled from 0–1 to 0–255 and rounded to
		// two hex digits: 0.5 gives 127.5, which Math.Round takes to the even 128, printed as
		// "80".
		return "#" + string.Concat(Array.ConvertAll(new[] { color.r, color.g, color.b, color.a }, c => ((int)Math.Round(c * 255)).ToString("X2")));
	}

	// The scene ----------

	static string N(int number)
	{
		// The result has at least two digits: 7 gives "07" and 49 gives "49". Names built with it
		// start at 1 for players, menu teams and fielders, and at 0 for sprites, faces and the
		// team objects.
		return number.ToString("00");
	}

	static GameObject Make(string name, GameObject parent, bool active = true, float x = 0, float y = 0, string tag = "Untagged")
	{
		// The object joins Host's list as it is built. Its activity is set straight on the field,
		// and the parent setter's refresh does nothing while loading, so no OnEnable runs until
		// EndLoad.
		var o = new GameObject(name) { activeSelf = active, tag = tag };
		o.transform.parent = parent?.transform;
		// z stays 0, so every placement in Build lies on the 2D plane.
		o.transform.position = new Vector3(x, y);
		return o;
	}

	static T Add<T>(string name, GameObject parent, bool active = true) where T : Component, new()
	{
		// The component sits on a new object under parent, or at the root when parent is null;
		// that object holds only its Transform and this component.
		return Make(name, parent, active).AddComponent<T>();
	}

	static GameObject Label(string name, GameObject parent, string text)
	{
		// Labels, and pictures below, start inactive, so they stay off screen until a script shows
		// them.
		GameObject o = Make(name, parent, false);
		o.AddComponent<Text>().text = text;
		return o;
	}

	static GameObject Picture(string name, GameObject parent, string sprite)
	{
		GameObject o = Make(name, parent, false);
		o.AddComponent<Image>().sprite = new Sprite(sprite);
		return o;
	}

	static Sprite[] Sprites(string prefix, int count)
	{
		var sprites = new Sprite[count];
		for (int i = 0; i < count; i++)
		{
			// Sprite names count from 0: Sprites("face", 16) gives face00 to face15.
			sprites[i] = new Sprite(prefix + N(i));
		}
		return sprites;
	}

	// A collider, a trigger where asked
	static GameObject Solid(GameObject o, bool trigger)
	{
		o.AddComponent<Collider2D>().isTrigger = trigger;
		return o;
	}

	// A button with an empty label; every press plays the click sound first
	Button MakeButton(string name, GameObject parent, params UnityAction[] onClick)
	{
		Button button = Add<Button>(name, parent);
		// The label is a child holding an empty Text, named after the button plus "Label".
		// GetComponentInChildren on the button finds it because the button object itself carries
		// no Text.
		Add<Text>(name + "Label", button.gameObject);
		// This is added before the actions, so the sound plays first; buttonSound must already be
		// set or this line throws.
		button.onClick.AddListener(buttonSound.playButtonSound);
		foreach (UnityAction action in onClick)
		{
			button.onClick.AddListener(action);
		}
		return button;
	}

	static UnityAction Open(GameObject from, GameObject to)
	{
		// Each SetActive refreshes the behaviours, so the old panel's OnDisable calls run before
		// the new panel's OnEnable calls.
		return () => { from.SetActive(false); to.SetActive(true); };
	}

	// Fills each unset public field of a Unity type with a new object named after the field, arrays with
	// size of them; with a prefix, only the fields whose names start with it
	static void Fill(Component component, GameObject parent, int size = 11, string prefix = "")
	{
		foreach (FieldInfo field in component.GetType().GetFields())
		{
			// For arrays, the element type decides whether the field is filled.
			Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
			// A field that is already set is kept, so Fill must come after a component's
			// hand-wired fields. Value types such as vectors and colours are never null and so
			// never filled, and an array that was set, even an empty one, stays as it is.
			if (field.GetValue(component) != null || !field.Name.StartsWith(prefix) || type.Namespace == null || !type.Namespace.StartsWith("UnityEngine"))
			{
				continue;
			}
			if (!field.FieldType.IsArray)
			{
				field.SetValue(component, New(type, field.Name, parent));
				continue;
			}
			// With the default size, an Image[] field named icons gets eleven new objects, icons01
			// to icons11, each with an Image and all under parent.
			Array array = Array.CreateInstance(type, size);
			for (int i = 0; i < size; i++)
			{
				array.SetValue(New(type, field.Name + N(i + 1), parent), i);
			}
			field.SetValue(component, array);
		}
	}

	static object New(Type type, string name, GameObject parent)
	{
		// Sprites are plain objects here, named after the field; everything else gets its own
		// active game object.
		if (type == typeof(Sprite))
		{
			return new Sprite(name);
		}
		GameObject o = Make(name, parent);
		// For a component type, the generic AddComponent is called through reflection. A type that
		// is neither GameObject nor a component with a parameterless constructor fails at
		// MakeGenericMethod.
		return type == typeof(GameObject) ? o : typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(o, null);
	}

	// The bat, the wicket and the four boundaries of a batting pitch; the swing button goes on the ui
	RotateBat BattingPitch(GameObject gameplay, GameObject ui, out GameObject wicket)
	{
		// The bat at (0, -4) is a solid collider with a Rigidbody2D, just above the trigger wicket
		// at (0, -5). The four boundary triggers sit at y ±8 and x ±6 and share the ScoreCollider
		// tag.
		GameObject bat = Solid(Make("Bat", gameplay, true, 0, -4), false);
		bat.AddComponent<Rigidbody2D>();
		RotateBat rotateBat = bat.AddComponent<RotateBat>();
		// For the tutorial, ui is the gameplay object itself; a press plays the click, then
		// TriggerSwingBat.
		rotateBat.swingButton = MakeButton("swing", ui, rotateBat.TriggerSwingBat);
		// The wicket leaves through the out parameter so that the balls made later can be given
		// it.
		wicket = Solid(Make("Wicket", gameplay, true, 0, -5, "Wicket"), true);
		wicket.AddComponent<ShakeWicket>();
		Solid(Make("TopCollider", gameplay, true, 0, 8, "ScoreCollider"), true);
		Solid(Make("BottomCollider", gameplay, true, 0, -8, "ScoreCollider"), true);
		Solid(Make("LeftCollider", gameplay, true, -6, 0, "ScoreCollider"), true);
		Solid(Make("RightCollider", gameplay, true, 6, 0, "ScoreCollider"), true);
		return rotateBat;
	}

	// The wicket and the line past it of a bowling pitch
	static void BowlingPitch(GameObject gameplay)
	{
		// MissLine at y -6 lies just past the wicket at -5 and carries the same ScoreCollider tag
		// as the batting boundaries.
		Solid(Make("Wicket", gameplay, true, 0, -5, "Wicket"), true).AddComponent<ShakeWicket>();
		Solid(Make("MissLine", gameplay, true, 0, -6, "ScoreCollider"), true);
	}

	// Three inactive fireballs named and tagged Ball, at the top of the pitch
	static GameObject[] Balls(GameObject gameplay, Action<GameObject> equip)
	{
		var balls = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			// All three balls share the name Ball, so a Find or a touch by that name reaches the
			// first active object of that name in the scene, and none while every ball is
			// inactive.
			balls[i] = Solid(Make("Ball", gameplay, false, 0, 5, "Ball"), false);
			balls[i].AddComponent<Rigidbody2D>();
			// The equip callback wires the ball's scripts; since the ball is inactive, they get no
			// OnEnable until a script activates it.
			equip(balls[i]);
		}
		return balls;
	}

	// The player's batting team fields and face buttons of the create and edit panels
	void TeamFields(GameObject panel, FaceSelect faceSelect, GameObject picker, out InputField teamName, out InputField[] names, out Image[] faceButtons)
	{
		// Both panels create objects with the same names (teamName, name01 to name11, player01 to
		// player11). Since Find skips inactive objects, a command reaches whichever panel is open.
		teamName = Add<InputField>("teamName", panel);
		names = new InputField[11];
		faceButtons = new Image[11];
		for (int i = 0; i < 11; i++)
		{
			// This is a copy for each pass, so each face button's lambda keeps its own player
			// index instead of the loop variable's final value of 11.
			int player = i;
			names[i] = Add<InputField>("name" + N(i + 1), panel);
			// Pressing a face button plays the click, selects that player in the shared FaceSelect
			// and opens the picker; the Image added to the button is what the panel gets as its
			// face image.
			faceButtons[i] = MakeButton("player" + N(i + 1), panel, () => faceSelect.SelectPlayer(player), () => picker.SetActive(true)).gameObject.AddComponent<Image>();
		}
	}

	GameObject Event(string name, GameObject parent, int value, string description, string image, string arrow)
	{
		// Each pre-match event gets its own object under parent; its event and arrow sprites are
		// named from the arguments, and every event's arrow text is Batting.
		EventStatBoost boost = Add<EventStatBoost>(name, parent);
		boost.statBoostValue = value;
		boost.statDescription = description;
		boost.eventImage = new Sprite(image);
		boost.statImage = new Sprite(arrow);
		boost.statArrowText = "Batting";
		return boost.gameObject;
	}

	GameObject Boost(string name, GameObject parent, int value, string description)
	{
		PermanentStatBoostEvent boost = Add<PermanentStatBoostEvent>(name, parent);
		boost.statBoostValue = value;
		boost.statDescription = description;
		// The boost sprite takes the boost's own name, such as newBats.
		boost.statBoostImage = new Sprite(name);
		return boost.gameObject;
	}

	void Build()
	{
		// These are set before any object exists, so scripts already see them at their first
		// OnEnable.
		Application.identifier = "com.example.cricket";
		Application.productName = "Cricket";

		FaceList faces = Add<FaceList>("FaceList", null);
		faces.faceList = Sprites("face", 16);

		string[] names = { "Arlo Beck", "Bram Coles", "Cyd Dorne", "Dex Farr", "Eli Grove", "Fitz Hale", "Gil Ivers", "Hugo Janes", "Ivo Kemp", "Jem Lowe", "Kip Marsh" };
		TeamBatsmanList playerTeam = Add<TeamBatsmanList>("PlayerTeam", null);
		playerTeam.teamName = "Meadow Lane XI";
		playerTeam.teamBatsmanList = new GameObject[11];
		for (int i = 0; i < 11; i++)
		{
			PlayerStats stats = Add<PlayerStats>("Batsman" + N(i + 1), playerTeam.gameObject);
			stats.playerName = names[i];
			// Batting ability climbs by 5 per player: Batsman01 has 20 and Batsman11 has 70. Each
			// player uses the face at his own index, so faces 0 to 10 start in use.
			stats.playerBattingAbility = 20 + 5 * i;
			stats.faceList = faces;
			stats.faceListIndex = i;
			playerTeam.teamBatsmanList[i] = stats.gameObject;
		}

		TeamList teamList = Add<TeamList>("TeamList", null);
		teamList.computerTeam = new GameObject[50];
		for (int i = 0; i < 50; i++)
		{
			GameObject team = Make("Team" + N(i), teamList.gameObject);
			team.AddComponent<ImportTeamData>();
			TeamBatsmanList list = team.AddComponent<TeamBatsmanList>();
			list.teamBatsmanList = new GameObject[0];
			// The fifty computer teams are Team00 to Team49, each with an empty batsman list and
			// an ImportTeamData; only Team00 starts unlocked.
			list.teamUnlocked = i == 0;
			teamList.computerTeam[i] = team;
		}

		GameObject main = Make("Main", null);
		main.AddComponent<LoadTeamUnlocks>().teamList = teamList;
		MuteAudio muteAudio = main.AddComponent<MuteAudio>();
		// This must come before the first MakeButton below, which adds a listener on it.
		buttonSound = main.AddComponent<PlayButtonSound>();
		buttonSound.buttonSound = Add<AudioSource>("clickSound", main);

		// The panels are root objects, so showing one never depends on another; only mainMenu
		// starts active.
		GameObject mainMenu = Make("mainMenu", null), createPanel = Make("createTeamPanel", null, false), editPanel = Make("editTeamPanel", null, false);
		GameObject picker = Make("facePicker", null, false), teamMenu = Make("teamMenu", null, false), preMatch = Make("preMatchPanel", null, false);
		GameObject match = Make("match", null, false), resultPanel = Make("resultPanel", null, false), boostPanel = Make("boostPanel", null, false);
		GameObject battingTutorial = Make("battingTutorialGameplay", null, false), bowlingIntro = Make("bowlingTutorialIntro", null, false);
		GameObject bowlingTutorial = Make("bowlingTutorialGameplay", null, false), tutorialFinished = Make("tutorialFinished", null, false);

		// Main menu
		MakeButton("newTeam", mainMenu, Open(mainMenu, createPanel));
		MakeButton("editTeam", mainMenu, Open(mainMenu, editPanel));
		MakeButton("play", mainMenu, Open(mainMenu, teamMenu));
		MakeButton("tutorial", mainMenu, Open(mainMenu, battingTutorial));
		// The mute button's empty label Text is handed to MuteAudio.
		muteAudio.audioButtonText = MakeButton("mute", mainMenu, muteAudio.Mute).GetComponentInChildren<Text>();
		MakeButton("review", mainMenu, main.AddComponent<LeaveReview>().GoToReview);
		MakeButton("privacy", mainMenu, main.AddComponent<PrivacyPolicy>().OpenURL);
		MakeButton("quit", mainMenu, main.AddComponent<QuitGame>().Quit);
		MakeButton("deleteSave", mainMenu, main.AddComponent<DeletePlayerPrefs>().DeleteAllPlayerPrefs);
		UnlockAllTeams unlockAll = main.AddComponent<UnlockAllTeams>();
		unlockAll.teamList = teamList;
		MakeButton("unlockAll", mainMenu, unlockAll.UnlockTeams);
		TestParticles particles = main.AddComponent<TestParticles>();
		particles.particleObject = Make("sparks", main);
		particles.particleObject.AddComponent<ParticleSystem>();
		MakeButton("particles", mainMenu, particles.PlayParticles);

		// Create and edit panels, and the face picker they share
		CreateTeam create = createPanel.AddComponent<CreateTeam>();
		FaceSelect faceSelect = createPanel.AddComponent<FaceSelect>();
		// The create panel's script and the face selector share the player's team and the face
		// list.
		create.teamBatsmanList = faceSelect.teamBatsmanList = playerTeam;
		create.faceList = faceSelect.faceList = faces;
		// The out arguments write straight into CreateTeam's public fields.
		TeamFields(createPanel, faceSelect, picker, out create.teamNameField, out create.playerNameFields, out create.playerFaceButtons);
		MakeButton("saveTeam", createPanel, create.SaveAllNames, Open(createPanel, mainMenu));

		EditNames edit = editPanel.AddComponent<EditNames>();
		edit.teamBatsmanList = playerTeam;
		edit.levelImages = Sprites("level", 5);
		TeamFields(editPanel, faceSelect, picker, out edit.teamNameField, out edit.playerNameFields, out edit.playerFaceButtons);
		// This comes after the hand-wired fields, so Fill only adds objects for EditNames'
		// remaining Unity-typed public fields, under editPanel.
		Fill(edit, editPanel);
		MakeButton("saveNames", editPanel, edit.SaveAllNames, Open(editPanel, mainMenu));

		FacePicker facePicker = picker.AddComponent<FacePicker>();
		facePicker.faceList = faces;
		facePicker.buttonImageList = new Image[16];
		for (int i = 0; i < 16; i++)
		{
			int face = i;
			// Face buttons are named from 0 (face00 to face15). After the click and SelectFace,
			// both panels' GetPlayerFaces run, whichever panel is open, and the picker hides
			// itself last.
			facePicker.buttonImageList[i] = MakeButton("face" + N(i), picker, () => faceSelect.SelectFace(face), create.GetPlayerFaces, edit.GetPlayerFaces, () => picker.SetActive(false)).gameObject.AddComponent<Image>();
		}

		// The match: controller and viewer on its root, main ui, batting and bowling
		MatchController controller = match.AddComponent<MatchController>();
		MatchViewer viewer = match.AddComponent<MatchViewer>();
		controller.matchViewer = viewer;
		controller.teamList = teamList;
		controller.playerBatsmanList = playerTeam.gameObject;
		// The rating and score arrays each hold eleven zeros, one slot per batsman.
		controller.playerBatsmanRating = new int[11];
		controller.computerBatsmanRating = new int[11];
		controller.playerBatsmanScore = new int[11];
		controller.computerBatsmanScore = new int[11];
		viewer.matchController = controller;
		viewer.faceList = faces;
		// Within the match, only the main ui starts active; the batting and bowling parts wait for
		// the phase buttons.
		viewer.matchMainUI = Make("matchMainUI", match);
		viewer.battingUI = Make("battingUI", match, false);
		viewer.battingGameplay = Make("battingGameplay", match, false);
		viewer.bowlingUI = Make("bowlingUI", match, false);
		viewer.bowlingGameplay = Make("bowlingGameplay", match, false);
		viewer.firstInningsButton = MakeButton("firstInnings", viewer.matchMainUI, viewer.BattingPhase).gameObject;
		viewer.secondInningsButton = MakeButton("secondInnings", viewer.matchMainUI, viewer.BowlingPhase).gameObject;
		viewer.showMatchResultButton = MakeButton("showResult", viewer.matchMainUI, viewer.MatchResultDisplay).gameObject;
		foreach (GameObject phaseButton in new[] { viewer.firstInningsButton, viewer.secondInningsButton, viewer.showMatchResultButton })
		{
			// Each phase button hides itself once pressed
			GameObject pressed = phaseButton;
			// This is added after MakeButton's listeners, so the viewer's phase method runs before
			// the button hides.
			pressed.GetComponent<Button>().onClick.AddListener(() => pressed.SetActive(false));
		}
		// Only the first innings button is visible when the match opens.
		viewer.secondInningsButton.SetActive(false);
		viewer.showMatchResultButton.SetActive(false);

		viewer.matchResultPanel = resultPanel;
		resultPanel.AddComponent<SaveTeamUnlocks>().teamList = teamList;
		// Retry goes back to the match, the small menu to the team menu, and the big menu to the
		// boost panel.
		viewer.matchResultRetryButton = MakeButton("retry", resultPanel, Open(resultPanel, match)).gameObject;
		viewer.matchResultSmallMenuButton = MakeButton("smallMenu", resultPanel, Open(resultPanel, teamMenu)).gameObject;
		viewer.matchResultBigMenuButton = MakeButton("bigMenu", resultPanel, Open(resultPanel, boostPanel)).gameObject;
		viewer.matchResultWonImage = Picture("matchResultWonImage", resultPanel, "won");
		viewer.matchResultLostImage = Picture("matchResultLostImage", resultPanel, "lost");
		viewer.matchResultGameCompleteImage = Picture("matchResultGameCompleteImage", resultPanel, "gameComplete");
		// The prefix fill runs first, so the remaining matchResult fields get objects under
		// resultPanel; the unprefixed fill after it sees only fields still unset and puts those
		// under matchMainUI.
		Fill(viewer, resultPanel, prefix: "matchResult");
		Fill(viewer, viewer.matchMainUI);

		GameObject batting = viewer.battingGameplay;
		BattingEvent battingEvent = batting.AddComponent<BattingEvent>();
		PositionFielder positionFielder = batting.AddComponent<PositionFielder>();
		controller.battingEvent = battingEvent;
		battingEvent.matchController = positionFielder.matchController = controller;
		battingEvent.matchViewer = viewer;
		battingEvent.positionFielder = positionFielder;
		positionFielder.faceList = faces;
		battingEvent.rotateBat = BattingPitch(batting, viewer.battingUI, out GameObject wicket);
		AudioSource batHitSound = Add<AudioSource>("batHitSound", batting);
		// The lambda runs once per ball, inside Balls, and the bat it reads was set on the
		// rotateBat line above.
		battingEvent.ballList = Balls(batting, ball =>
		{
			FireBall fireBall = ball.AddComponent<FireBall>();
			fireBall.matchController = controller;
			fireBall.battingEvent = battingEvent;
			fireBall.wicket = wicket;
			fireBall.bat = battingEvent.rotateBat.gameObject;
			fireBall.batHitSound = batHitSound;
		});
		for (int i = 1; i <= 6; i++)
		{
			// Three fielders on the right, two at the top, one on the left
			GameObject fielder = Solid(Make("fielder" + N(i), batting, true, i <= 3 ? 5 : i == 6 ? -5 : 0, i <= 3 || i == 6 ? 0 : 7, "Fielder"), true);
			fielder.AddComponent<ShakeFielder>();
			// The fields are found by name, fielder01 to fielder06 and fielder01Image to
			// fielder06Image, and a missing field gives null here and throws.
			typeof(PositionFielder).GetField("fielder" + N(i)).SetValue(positionFielder, fielder);
			typeof(PositionFielder).GetField("fielder" + N(i) + "Image").SetValue(positionFielder, fielder.AddComponent<SpriteRenderer>());
		}
		for (int zone = 1; zone <= 3; zone++)
		{
			// The zones each fielder may be placed in: three down the right, two along the top, one on the left
			typeof(PositionFielder).GetField("rightZone" + zone + "StartMarker").SetValue(positionFielder, Make("rightZone" + zone + "StartMarker", batting, true, 5, 3 * zone - 7));
			typeof(PositionFielder).GetField("rightZone" + zone + "EndMarker").SetValue(positionFielder, Make("rightZone" + zone + "EndMarker", batting, true, 5, 3 * zone - 5));
		}
		// The top zones run along y = 7, from x -4 to -1 and from 1 to 4; the left zone runs along
		// x = -5, from y -3 to 3.
		positionFielder.topZone1StartMarker = Make("topZone1StartMarker", batting, true, -4, 7);
		positionFielder.topZone1EndMarker = Make("topZone1EndMarker", batting, true, -1, 7);
		positionFielder.topZone2StartMarker = Make("topZone2StartMarker", batting, true, 1, 7);
		positionFielder.topZone2EndMarker = Make("topZone2EndMarker", batting, true, 4, 7);
		positionFielder.leftZone1StartMarker = Make("leftZone1StartMarker", batting, true, -5, -3);
		positionFielder.leftZone1EndMarker = Make("leftZone1EndMarker", batting, true, -5, 3);
		battingEvent.getReadyText = Label("getReadyText", batting, "Get Ready!");
		battingEvent.hitText = Label("hitText", batting, "Boundary!");
		battingEvent.missText = Label("missText", batting, "Out!");
		battingEvent.fielderText = Label("fielderText", batting, "Fielded!");
		Fill(battingEvent, batting);

		GameObject bowling = viewer.bowlingGameplay;
		BowlingEvent bowlingEvent = bowling.AddComponent<BowlingEvent>();
		controller.bowlingEvent = bowlingEvent;
		bowlingEvent.matchController = controller;
		bowlingEvent.matchViewer = viewer;
		// This bowl button lives on bowlingUI; the tutorial has its own button of the same name,
		// and Find reaches whichever is active.
		bowlingEvent.bowlButton = MakeButton("bowl", viewer.bowlingUI, bowlingEvent.ReleaseBall);
		// All three balls share these markers, 6 apart at the top of the pitch.
		GameObject leftMarker = Make("ballLeftMarker", bowling, true, -3, 5), rightMarker = Make("ballRightMarker", bowling, true, 3, 5);
		bowlingEvent.ballList = Balls(bowling, ball =>
		{
			BowlBall bowlBall = ball.AddComponent<BowlBall>();
			bowlBall.matchController = controller;
			bowlBall.bowlingEvent = bowlingEvent;
			MoveBallSideways sideways = ball.AddComponent<MoveBallSideways>();
			sideways.matchController = controller;
			sideways.bowlingEvent = bowlingEvent;
			sideways.ballPos1Marker = leftMarker;
			sideways.ballPos2Marker = rightMarker;
		});
		BowlingPitch(bowling);
		bowlingEvent.hitText = Label("hitText", bowling, "Bowled him!");
		bowlingEvent.missText = Label("missText", bowling, "Missed!");
		Fill(bowlingEvent, bowling);

		// Team menu and the pre-match event
		teamMenu.AddComponent<LoadPlayerStats>().teamBatsmanList = playerTeam;
		MenuUnlocks menuUnlocks = teamMenu.AddComponent<MenuUnlocks>();
		OpponentSelect opponentSelect = teamMenu.AddComponent<OpponentSelect>();
		menuUnlocks.teamList = opponentSelect.teamList = teamList;
		opponentSelect.matchController = controller;
		menuUnlocks.menuButtons = new Button[50];
		for (int i = 1; i <= 50; i++)
		{
			int index = i - 1;
			// Buttons team01 to team50 pick computer teams 0 to 49, so team01 plays Team00; each
			// press plays the click, then playTeam, then opens the pre-match panel.
			menuUnlocks.menuButtons[index] = MakeButton("team" + N(i), teamMenu, () => opponentSelect.playTeam(index), Open(teamMenu, preMatch));
		}

		EventSelector eventSelector = preMatch.AddComponent<EventSelector>();
		eventSelector.playerBatsmanList = playerTeam;
		eventSelector.faceList = faces;
		// Two events raise and two lower a batsman's stat, by 10 or 20.
		eventSelector.eventList = new[]
		{
			Event("sunnyDay", preMatch, 10, " has found his form in the sunshine!", "sunny", "arrowUp"),
			Event("netsPractice", preMatch, 20, " put in extra hours at the nets!", "nets", "arrowUp"),
			Event("twistedAnkle", preMatch, -10, " twisted an ankle in the warm-up.", "injury", "arrowDown"),
			Event("lateNight", preMatch, -20, " was up late before the match.", "moon", "arrowDown"),
		};
		Fill(eventSelector, preMatch);
		MakeButton("startMatch", preMatch, Open(preMatch, match));

		// After a win: the permanent boost
		PermanentStatBoostSelector boostSelector = boostPanel.AddComponent<PermanentStatBoostSelector>();
		boostSelector.teamBatsmanList = playerTeam;
		boostSelector.eventList = new[]
		{
			Boost("newBats", boostPanel, 3, "The club bought new bats: every batsman gains 3."),
			Boost("coach", boostPanel, 5, "A coach joined the club: every batsman gains 5."),
			Boost("nightNets", boostPanel, 10, "The nets got floodlights: every batsman gains 10."),
		};
		Fill(boostSelector, boostPanel);
		MakeButton("continue", boostPanel, Open(boostPanel, teamMenu));

		// Tutorial: bat three practice balls, then bowl three
		BattingTutorial battingTutorialEvent = battingTutorial.AddComponent<BattingTutorial>();
		battingTutorialEvent.battingTutorialGameplay = battingTutorial;
		battingTutorialEvent.bowlingTutorialIntro = bowlingIntro;
		// The tutorial builds a second bat, wicket and set of boundaries under its own gameplay
		// object, with the swing button on that object instead of a separate ui.
		battingTutorialEvent.rotateBat = BattingPitch(battingTutorial, battingTutorial, out GameObject tutorialWicket);
		AudioSource tutorialBatHitSound = Add<AudioSource>("batHitSound", battingTutorial);
		battingTutorialEvent.ballList = Balls(battingTutorial, ball =>
		{
			FireBallTutorial fireBall = ball.AddComponent<FireBallTutorial>();
			fireBall.battingTutorial = battingTutorialEvent;
			fireBall.wicket = tutorialWicket;
			fireBall.bat = battingTutorialEvent.rotateBat.gameObject;
			fireBall.batHitSound = tutorialBatHitSound;
		});
		battingTutorialEvent.getReadyText = Label("getReadyText", battingTutorial, "Get Ready!");
		battingTutorialEvent.hitText = Label("hitText", battingTutorial, "Good shot!");
		battingTutorialEvent.missText = Label("missText", battingTutorial, "Out! Try the next one.");
		Fill(battingTutorialEvent, battingTutorial);
		// After batting, the intro's button opens the bowling tutorial.
		MakeButton("startBowling", bowlingIntro, Open(bowlingIntro, bowlingTutorial));

		BowlingEventTutorial bowlingTutorialEvent = bowlingTutorial.AddComponent<BowlingEventTutorial>();
		bowlingTutorialEvent.bowlingTutorialGameplay = bowlingTutorial;
		bowlingTutorialEvent.tutorialFinished = tutorialFinished;
		bowlingTutorialEvent.bowlButton = MakeButton("bowl", bowlingTutorial, bowlingTutorialEvent.ReleaseBall);
		GameObject tutorialLeftMarker = Make("ballLeftMarker", bowlingTutorial, true, -3, 5), tutorialRightMarker = Make("ballRightMarker", bowlingTutorial, true, 3, 5);
		bowlingTutorialEvent.ballList = Balls(bowlingTutorial, ball =>
		{
			ball.AddComponent<BowlBallTutorial>().bowlingEventTutorial = bowlingTutorialEvent;
			MoveBallSidewaysTutorial sideways = ball.AddComponent<MoveBallSidewaysTutorial>();
			sideways.bowlingEventTutorial = bowlingTutorialEvent;
			sideways.ballPos1Marker = tutorialLeftMarker;
			sideways.ballPos2Marker = tutorialRightMarker;
			// Only the tutorial balls set a sideways speed; the match balls keep MoveBallSideways'
			// own value.
			sideways.sidewaysSpeed = 2;
		});
		BowlingPitch(bowlingTutorial);
		bowlingTutorialEvent.hitText = Label("hitText", bowlingTutorial, "Bowled him!");
		bowlingTutorialEvent.missText = Label("missText", bowlingTutorial, "Missed!");
		Fill(bowlingTutorialEvent, bowlingTutorial);
		// The finished screen's button returns to the main menu.
		MakeButton("backToMenu", tutorialFinished, Open(tutorialFinished, mainMenu));
	}
}
