using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;
using static paraGlobal;

// Each test builds the small scene it needs, as a Unity scene would hold it, and plays frames.
public class GameTests {

	class Hits : MonoBehaviour {
		public int n;
		void hit() { n++; }
	}

	GameObject assets;

	public GameTests() {
		Engine.Clear();
		assets = new GameObject("assets");
		assets.SetActive(false);
	}

	static void play(int frames, float deltaTime = 0.02f) {
		for (int i = 0; i < frames; i++) Engine.Frame(deltaTime);
	}

	static void near(Vector3 want, Vector3 got) => Assert.True((want - got).magnitude < 0.001f, $"{want} != {got}");

	GameObject item(Transform parent, ITEM_TAG tag, float size = 1) {
		GameObject go = new GameObject(tag.ToString());
		go.transform.parent = parent;
		go.AddComponent<ItemCarry>().itemTag = tag;
		go.AddComponent<BoxCollider2D>().size = new Vector2(size, size);
		go.AddComponent<SpriteRenderer>().sprite = new Sprite(new Texture2D(100, 100));
		return go;
	}

	// Alice with her slot objects, one under each public field of the controller, at heights 0 to 6.
	void dress<T>(string slot, ITEM_TAG worn, ITEM_TAG notWorn) where T : MonoBehaviour, new() {
		GameObject particle = new GameObject("particle");
		particle.transform.parent = assets.transform;
		new GameObject("GM").AddComponent<GM>().particles = new[] { particle };
		T alice = new GameObject("Alice").AddComponent<T>();
		var slots = typeof(T).GetFields().Select((f, i) => {
			GameObject s = new GameObject(f.Name);
			s.AddComponent<SpriteRenderer>();
			s.transform.position = new Vector3(0, i, 0);
			f.SetValue(alice, s);
			return s;
		}).ToList();
		GameObject list = new GameObject("list");
		GameObject a = item(list.transform, worn), b = item(list.transform, notWorn);
		a.GetComponent<ItemCarry>().Prepare();
		b.GetComponent<ItemCarry>().Prepare();
		play(1);

		alice.gameObject.SendMessage("OnTriggerEnter2D", b.GetComponent<BoxCollider2D>());
		Assert.True(b != null);
		Assert.All(slots, s => Assert.Null(s.GetComponent<SpriteRenderer>().sprite));
		Assert.Null(GameObject.Find("particle"));

		Sprite sprite = a.GetComponent<SpriteRenderer>().sprite;
		alice.gameObject.SendMessage("OnTriggerEnter2D", a.GetComponent<BoxCollider2D>());
		GameObject dressed = slots.Single(s => s.name == slot);
		Assert.Same(sprite, dressed.GetComponent<SpriteRenderer>().sprite);
		near(dressed.transform.position, GameObject.Find("particle").transform.position);
		Assert.True(a == null);
	}

	[Fact]
	public void DressesTheChef() => dress<AliceChefController>("cai_no", ITEM_TAG.CAI_NO, ITEM_TAG.KINH);

	[Fact]
	public void DressesTheDoctor() => dress<AliceDoctorController>("khau_trang", ITEM_TAG.KHAU_TRANG, ITEM_TAG.CAI_NO);

	[Fact]
	public void LoadsTheItemListATenthOfASecondAfterStart() {
		MNG mng = new GameObject("MNG").AddComponent<MNG>();
		MNG second = new GameObject("MNG").AddComponent<MNG>();
		Items_choiseMNG choise = new GameObject("Items_choiseMNG").AddComponent<Items_choiseMNG>();
		choise.items = new[] { item(assets.transform, ITEM_TAG.AO, 2), item(assets.transform, ITEM_TAG.QUAN, 4) };
		GameObject container = new GameObject("container");
		container.SetActive(false);
		container.transform.position = new Vector3(0, 10, 0);
		choise.container = container.AddComponent<ItemsContainer>();

		play(4);
		Assert.Empty(container.transform.Cast<Transform>());
		Assert.True(second == null);
		Assert.Same(mng, MNG.current);
		play(40);
		var placed = container.transform.Cast<Transform>().Select(t => t.position).ToList();
		Assert.Equal(2, placed.Count);
		near(new Vector3(0, 8.9f, 0), placed[0]);
		near(new Vector3(0, 5.7f, 0), placed[1]);
	}

	[Fact]
	public void ADraggedItemFollowsThePointerAndGoesBack() {
		GameObject camera = new GameObject("camera");
		camera.AddComponent<Camera>();
		camera.transform.position = new Vector3(0, 0, -10);
		GameObject list = new GameObject("list");
		GameObject carry = item(list.transform, ITEM_TAG.AO), held = new GameObject("held");
		held.transform.parent = list.transform;
		ItemHold hold = held.AddComponent<ItemHold>();
		carry.transform.position = held.transform.position = new Vector3(0, 0, 1);
		carry.GetComponent<ItemCarry>().Prepare();
		play(1);

		foreach (GameObject go in new[] { carry, held }) go.SendMessage("OnMouseDown");
		Input.mousePosition = new Vector3(300, 400, 0);
		play(1);
		near(new Vector3(3, 4, 1), carry.transform.position);
		near(new Vector3(3, 4, 1), held.transform.position);

		foreach (GameObject go in new[] { carry, held }) go.SendMessage("OnMouseUp");
		play(1, 0.2f);
		near(new Vector3(2.4f, 3.2f, 1), carry.transform.position);
		near(new Vector3(2.4f, 3.2f, 1), held.transform.position);

		hold.setHide();
		play(1, 0.2f);
		near(new Vector3(2.4f, 3.2f, 1), held.transform.position);
	}

	ScrollContainer list(ScrollContainer.TYPE type, params float[] sizes) {
		GameObject go = new GameObject("list");
		ScrollContainer container = go.AddComponent<ScrollContainer>();
		container.type = type;
		foreach (float size in sizes) item(go.transform, ITEM_TAG.AO, size).GetComponent<ItemCarry>().Prepare();
		return container;
	}

	[Fact]
	public void TheItemListLaysOutClosesGapsAndTellsWhenAllAreHidden() {
		ScrollContainer vertical = list(ScrollContainer.TYPE.VERTICAL, 2, 4);
		ScrollContainer horizontal = list(ScrollContainer.TYPE.HORIZONTAL, 2, 4);
		ScrollContainer empty = list(ScrollContainer.TYPE.VERTICAL);
		Hits hits = new GameObject("hits").AddComponent<Hits>(), none = new GameObject("none").AddComponent<Hits>();
		vertical.OnHideAll = new EventDelegate(hits, "hit");
		empty.OnHideAll = new EventDelegate(none, "hit");
		play(30);
		var items = vertical.transform.Cast<Transform>().Select(t => t.GetComponent<ItemCarry>()).ToList();
		near(new Vector3(0, -4.3f, 0), items[1].transform.position);
		near(new Vector3(4.3f, 0, 0), horizontal.transform.Cast<Transform>().Last().position);
		Assert.Equal(1, none.n);

		items[0].setHide();
		play(30);
		near(new Vector3(0, -2.1f, 0), items[1].transform.position);
		Assert.Equal(0, hits.n);

		items[1].setHide();
		play(3);
		Assert.Equal(1, hits.n);
	}

	[Fact]
	public void TheMoreButtonOpensTheStorePage() {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		new GameObject("More").AddComponent<More>().gameObject.SendMessage("OnMouseDown");
		Console.SetOut(console);
		Assert.StartsWith("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString());
	}

	[Fact]
	public void TheIntroSlidesInWithItsCollidersOffThenOut() {
		GameObject option = new GameObject("game_option");
		BoxCollider2D box = option.AddComponent<BoxCollider2D>();
		CircleCollider2D circle = option.AddComponent<CircleCollider2D>();
		MoveIn panel = new GameObject("panel").AddComponent<MoveIn>();
		panel.moveOnLoad = true;
		panel.game_option = option;
		panel.outPos = new Vector3(0, 10, 0);

		play(49);
		Assert.True(box.enabled && circle.enabled);
		play(3);
		Assert.False(box.enabled || circle.enabled);
		Assert.True(panel.transform.position.y > 9);
		play(55);
		Assert.True(box.enabled && circle.enabled);
		near(new Vector3(0, 0, 0), panel.transform.position);

		panel.StartAnimationOut();
		play(55);
		Assert.False(box.enabled || circle.enabled);
		near(panel.outPos, panel.transform.position);
	}

	[Fact]
	public void PressingAnItemPutsAStarOnItAndItsSizeComesFromTheTexture() {
		GameObject star = new GameObject("star");
		star.transform.parent = assets.transform;
		itemPress press = new GameObject("item").AddComponent<itemPress>();
		press.star = star;
		press.transform.position = new Vector3(1, 2, 0);
		press.gameObject.AddComponent<SpriteRenderer>().sprite = new Sprite(new Texture2D(250, 400));

		press.OnPressed();
		near(press.transform.position, GameObject.Find("star").transform.position);
		Assert.Equal(2.5f, press.getSizeX());
		Assert.Equal(4f, press.getSizeY());
	}

	[Theory]
	[InlineData(SCENE.TEACHER, ITEM_TAG.AO, 3)]
	[InlineData(SCENE.DOCTOR, ITEM_TAG.AO, 4)]
	[InlineData(SCENE.CHEF, ITEM_TAG.AO, 4)]
	[InlineData(SCENE.CHEF, ITEM_TAG.KINH, 0)]
	public void SlotIdsDependOnTheScene(SCENE scene, ITEM_TAG tag, int id) => Assert.Equal(id, getID(scene, tag));
}
