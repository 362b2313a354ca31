/*
 * Dresses a character by copying the sprite of an item dropped on it onto one of seven body-part
 * objects. Start caches each part's SpriteRenderer once. OnTriggerEnter2D then reads the entering
 * object's ItemCarry tag, sets the matching part's sprite, calls GM.current.getParticle at that
 * part's position and destroys the item. Triggers depend on Start having run first, because the
 * handler uses the cached renderers.
 */
using UnityEngine;

public class AliceChefController : MonoBehaviour {

	public GameObject keptoc;
	public GameObject toc;
	public GameObject cai_no;
	public GameObject tap_de;
	public GameObject ao;
	public GameObject quan;
	public GameObject giay;

	/// <summary>
	/// Filled in Start from the public part objects above; each null check there keeps a renderer
	/// that is already set.
	/// </summary>
	SpriteRenderer render_keptoc;
	SpriteRenderer render_toc;
	SpriteRenderer render_cai_no;
	SpriteRenderer render_tap_de;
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
		
		if (render_cai_no == null) {
			render_cai_no = cai_no.GetComponent<SpriteRenderer>();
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

		if (render_tap_de == null) {
			render_tap_de = tap_de.GetComponent<SpriteRenderer>();
		}
	}
	
	/// <summary>
	/// At most one branch runs per item; a tag this character has no part for, such as KINH, BO or
	/// KHAU_TRANG, leaves the item in place and unchanged.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coli ){
		ItemCarry item = coli.gameObject.GetComponent<ItemCarry> ();


		if (item.getTag () == paraGlobal.ITEM_TAG.KEP_TOC) {
			// The sprite is copied before Destroy, so the part keeps showing it after the item
			// object is gone.
			render_keptoc.sprite = item.getSprite();
			GM.current.getParticle(0,keptoc.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.TOC) {
			render_toc.sprite = item.getSprite();
			GM.current.getParticle(0,toc.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.CAI_NO) {
			render_cai_no.sprite = item.getSprite();
			GM.current.getParticle(0,cai_no.transform.position);
			Destroy(coli.gameObject);
		}else if (item.getTag () == paraGlobal.ITEM_TAG.TAP_DE) {
			render_tap_de.sprite = item.getSprite();
			GM.current.getParticle(0,tap_de.transform.position);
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
