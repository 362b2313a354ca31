/*
 * Holds the item tag and scene enums and static settings shared by all scripts. getID maps an item
 * tag to a slot number for each scene.
 */
using UnityEngine;

public class paraGlobal : MonoBehaviour {
	public enum ITEM_TAG
	{
		KEP_TOC,
		TOC,
		KINH,
		AO,
		QUAN,
		GIAY,
		BO,
		KHAU_TRANG,
		CAI_NO,
		TAP_DE
	}
	public enum SCENE
	{
		TEACHER,
		DOCTOR,
		CHEF
	}
	

	/// <summary>
	/// Static fields keep their values across scene loads for the whole run of the app.
	/// </summary>
	public static bool doLoading = true;
	public static bool sound = true;
	public static bool enablePress = true;

	public static int puzzleCounter = 0;

	public static int w = 480;
	public static int h = 800;

	public static bool EnableParticle = true;
	public static int NADMOB;
	/// <summary>
	/// Each scene numbers its own seven tags 0 to 6 in its own order, so AO is 3 for TEACHER but 4
	/// for DOCTOR and CHEF; a tag the scene lacks, such as BO outside TEACHER, also returns 0, the
	/// same as KEP_TOC.
	/// </summary>
	public static int getID(SCENE scene , ITEM_TAG tag){
		int id = 0;
		
		if (scene == SCENE.TEACHER) {
		
			if (tag == ITEM_TAG.KEP_TOC) {
				id = 0;
			}else if(tag == ITEM_TAG.TOC){
				id = 1;
			}else if(tag == ITEM_TAG.KINH){
				id = 2;
			}else if(tag == ITEM_TAG.AO){
				id = 3;
			}else if(tag == ITEM_TAG.QUAN){
				id = 4;
			}else if(tag == ITEM_TAG.GIAY){
				id = 5;
			}else if(tag == ITEM_TAG.BO){
				id = 6;
			}
		
		}else if(scene == SCENE.DOCTOR){
			
			
			if (tag == ITEM_TAG.KEP_TOC) {
				id = 0;
			}else  if(tag == ITEM_TAG.TOC){
				id = 1;
			}else if(tag == ITEM_TAG.KINH){
				id = 2;
			}else if(tag == ITEM_TAG.KHAU_TRANG){
				id = 3;
			}else if(tag == ITEM_TAG.AO){
				id = 4;
			}else if(tag == ITEM_TAG.QUAN){
				id = 5;
			}else if(tag == ITEM_TAG.GIAY){
				id = 6;
			}
			
		}else if(scene == SCENE.CHEF){
			
			
			if (tag == ITEM_TAG.KEP_TOC) {
				id = 0;
			}else if(tag == ITEM_TAG.TOC){
				id = 1;
			}else if(tag == ITEM_TAG.CAI_NO){
				id = 2;
			}else if(tag == ITEM_TAG.TAP_DE){
				id = 3;
			}else if(tag == ITEM_TAG.AO){
				id = 4;
			}else if(tag == ITEM_TAG.QUAN){
				id = 5;
			}else if(tag == ITEM_TAG.GIAY){
				id = 6;
			}
			
		}
		
		return id;
	}

}
