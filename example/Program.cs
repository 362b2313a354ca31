// The engine's part, which Unity does in the game: holds the chef or the doctor scene, plays its frames,
// feeds the player's input and prints what the game's own classes did.
using System;
using System.Linq;
using UnityEngine;

static class Program {

	static void play(float seconds) {
		for (int i = 0; i < seconds * 50; i++) Engine.Frame(0.02f);
	}

	static GameObject obj(string name, Transform parent = null, float x = 0, float y = 0) {
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	static int Main(string[] args) {
		if (args.Length < 1 || args[0] != "chef" && args[0] != "doctor" || !args.Skip(1).All(a => Enum.IsDefined(typeof(paraGlobal.ITEM_TAG), a))) {
			Console.WriteLine("usage: chef|doctor TAG... (TAG: " + string.Join(" ", Enum.GetNames<paraGlobal.ITEM_TAG>()) + ")");
			return 1;
		}
		paraGlobal.SCENE scene = args[0] == "chef" ? paraGlobal.SCENE.CHEF : paraGlobal.SCENE.DOCTOR;

		// Prefabs lie under an inactive holder, as assets do.
		Transform assets = obj("assets").transform;
		assets.gameObject.SetActive(false);
		obj("Main Camera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		new GameObject("GM").AddComponent<GM>().particles = new[] { obj("particle", assets) };
		new GameObject("MNG").AddComponent<MNG>();
		Items_choiseMNG choise = new GameObject("Items_choiseMNG").AddComponent<Items_choiseMNG>();
		choise.items = args.Skip(1).Select(a => {
			GameObject item = obj(a, assets);
			item.AddComponent<ItemCarry>().itemTag = Enum.Parse<paraGlobal.ITEM_TAG>(a);
			item.AddComponent<BoxCollider2D>().size = new Vector2(1, 1);
			// A blank placeholder sprite of its own.
			item.AddComponent<SpriteRenderer>().sprite = new Sprite(new Texture2D(100, 100));
			return item;
		}).ToArray();
		GameObject list = obj("ItemsContainer", null, -3, 4);
		list.SetActive(false);
		choise.container = list.AddComponent<ItemsContainer>();

		GameObject alice = obj("Alice", null, 2);
		MonoBehaviour controller = scene == paraGlobal.SCENE.CHEF ? alice.AddComponent<AliceChefController>() : alice.AddComponent<AliceDoctorController>();
		var slots = controller.GetType().GetFields().Select((f, i) => {
			GameObject slot = obj(f.Name, alice.transform, 2, 3 - i);
			slot.AddComponent<SpriteRenderer>();
			f.SetValue(controller, slot);
			return slot;
		}).ToList();
		GameObject more = obj("More");
		more.AddComponent<More>();
		GameObject option = obj("game_option");
		BoxCollider2D optionBox = option.AddComponent<BoxCollider2D>();
		MoveIn panel = obj("panel").AddComponent<MoveIn>();
		panel.moveOnLoad = true;
		panel.game_option = option;
		panel.outPos = new Vector3(0, 10, 0);
		itemPress press = obj("itemPress", null, 1, -3).AddComponent<itemPress>();
		press.star = obj("star", assets);

		Action<string> intro = when => Console.WriteLine("intro " + when + ": game_option collider " + (optionBox.enabled ? "on" : "off") + ", panel at " + panel.transform.position);
		play(1);
		Console.WriteLine("list: " + string.Join(", ", list.transform.Cast<Transform>().Select(t => t.gameObject.name + " at " + t.position)));
		intro("before");
		play(0.5f);
		intro("sliding");
		play(1);
		intro("done");

		foreach (Transform t in list.transform) {
			ItemCarry item = t.GetComponent<ItemCarry>();
			Sprite sprite = item.getSprite();
			item.gameObject.SendMessage("OnMouseDown");
			Input.mousePosition = new Vector3(200, 0, 0);
			play(0.1f);
			alice.SendMessage("OnTriggerEnter2D", item.GetComponent<BoxCollider2D>());
			if (item != null) item.gameObject.SendMessage("OnMouseUp");
			play(2);
			GameObject worn = slots.FirstOrDefault(s => s.GetComponent<SpriteRenderer>().sprite == sprite);
			Console.WriteLine(t.gameObject.name + ": " + (worn != null
				? "Alice wears it on " + worn.name + ", slot " + paraGlobal.getID(scene, item.getTag()) + ", particle at " + GameObject.Find("particle").transform.position
				: "no slot here, back in the list at " + item.transform.position));
		}

		more.SendMessage("OnMouseDown");
		press.OnPressed();
		Console.WriteLine("star at " + GameObject.Find("star").transform.position);
		return 0;
	}
}
