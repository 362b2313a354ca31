/*
 * Dresses a character by copying the sprite of an item dropped on it onto one of seven body-part
 * objects, including glasses and mask slots. Start caches each part's SpriteRenderer once.
 * OnTriggerEnter2D then reads the entering object's ItemCarry tag, assigns that sprite to the
 * matching part, calls GM.current.getParticle at the part's position and destroys the item. Start
 * must have run before any trigger arrives, since the handler uses only the cached renderers.
 */
using UnityEngine;

public class AliceDoctorController : MonoBehaviour {

	public GameObject keptoc;
	public GameObject toc;
	public GameObject kinh;
	public GameObject khau_trang;
	public GameObject ao;
	public GameObject quan;
	public GameObject giay;

	/// <summary>
	/// Set in Start from the public part objects; a renderer already assigned is left as it is.
	/// </summary>
	SpriteRenderer render_keptoc;
	SpriteRenderer render_toc;
	SpriteRenderer render_kinh;
	SpriteRenderer render_khau_trang;
	SpriteRenderer render_ao;
	SpriteRenderer render_quan;
	SpriteRenderer render_giay;
	
	
	
	// Use this for initialization
	void Start () {
		
		if (render_keptoc == null) {
			render_keptoc = keptoc.GetComponent<SpriteRenderer>();
		}

		if (render_toc == null) {
			render_toc = toc.GetComponent<SpriteRenderer>();
		}
		
		if (render_kinh == null) {
			render_kinh = kinh.GetComponent<SpriteRenderer>();
		}
		
		if (render_ao == null) {
			render_ao = ao.GetComponent<SpriteRenderer>();
		}
		
		if (render_quan == null) {
			render_quan = quan.GetComponent<SpriteRenderer>();
		}
		
		if (render_giay == null) {
			render_giay = giay.GetComponent<SpriteRenderer>();
		}
		
		if (render_khau_trang == null) {
			render_khau_trang = khau_trang.GetComponent<SpriteRenderer>();
		}
	}
	
	/// <summary>
	/// Only one branch can match a given tag; CAI_NO, TAP_DE and BO have no part here, so such
	/// items are neither used nor destroyed.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coli ){
		ItemCarry item = coli.gameObject.GetComponent<ItemCarry> ();
		
		
		if (item.getTag () == paraGlobal.ITEM_TAG.KEP_TOC) {
			render_keptoc.sprite = item.getSprite();
			GM.current.getParticle(0,keptoc.transform.position);
			// Destroy runs after the sprite assignment, so the part keeps the item's look once the
			// item is removed.
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.TOC) {
			render_toc.sprite = item.getSprite();
			GM.current.getParticle(0,toc.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.KINH) {
			render_kinh.sprite = item.getSprite();
			GM.current.getParticle(0,kinh.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.KHAU_TRANG) {
			render_khau_trang.sprite = item.getSprite();
			GM.current.getParticle(0,khau_trang.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.AO) {
			render_ao.sprite = item.getSprite();
			GM.current.getParticle(0,ao.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.QUAN) {
			render_quan.sprite = item.getSprite();
			GM.current.getParticle(0,quan.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.GIAY) {
			render_giay.sprite = item.getSprite();
			GM.current.getParticle(0,giay.transform.position);
			Destroy(coli.gameObject);
		}
	}
}
