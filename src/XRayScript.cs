/*
 * Sets up and runs an x-ray bone-replacement step. On the object tagged "X-ray", Awake hides four
 * distinct finger bones, and NEwBONE places the matching loose bones at the BonePOS positions.
 * Every instance also handles triggers. A loose bone that enters a collider with its own tag
 * destroys itself and reports to the "X-ray" object, which closes the x-ray and notifies
 * MainGameManagerScript after four reports. A "Plas"-tagged object swaps images while a finger
 * touches it and saves "plas" as 1 after four fingers leave.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class XRayScript : MonoBehaviour {
	public GameObject[] FingerFourBone;
	public GameObject[] BonePOS;
	public GameObject[] Bones_Colector;
	public GameObject hand;
	public GameObject Tray;
	public GameObject Xray;

	/// <summary>
	/// Four indexes into FingerFourBone, also used to pick Bones_Colector entries in NEwBONE.
	/// </summary>
	int[] boneIndexes=new int[4];

	void Awake()
	{

		if (this.tag=="X-ray") 
		{
			RandomBone ();

			PlayerPrefs.SetInt ("plas", 0);
			PlayerPrefs.Save ();
		}


	}
	/// <summary>
	/// Redraws all four indexes recursively until no two match, so FingerFourBone needs at least
	/// four entries. The enabling loop then runs again in each returning call, always on the same
	/// final indexes.
	/// </summary>
	void RandomBone()
	{
		for (int i = 0; i < boneIndexes.Length; i++) 
		{
			boneIndexes [i] = Random.Range (0, FingerFourBone.Length);
		}
		if (boneIndexes [0] == boneIndexes [1]||boneIndexes [0] == boneIndexes [2]||boneIndexes [0] == boneIndexes [3]||boneIndexes [1] == boneIndexes [2]||boneIndexes [1] == boneIndexes [3]||boneIndexes [2] == boneIndexes [3]) {
			RandomBone ();

		}
		for (int i = 0; i < boneIndexes.Length; i++) 
		{
			FingerFourBone [boneIndexes [i]].GetComponent<Image> ().enabled = false;
			FingerFourBone [boneIndexes [i]].transform.GetChild (0).GetComponent<Image> ().enabled = true;
			FingerFourBone [boneIndexes [i]].transform.GetChild (0).GetComponent<CircleCollider2D> ().enabled = true;
			FingerFourBone [boneIndexes [i]].GetComponent<CircleCollider2D> ().enabled = true;

		}
	}

		/// <summary>
		/// Uses BonePOS.Length as the count, so BonePOS must have no more than the four stored
		/// indexes.
		/// </summary>
		public void NEwBONE()
	{

		for (int i = 0; i < BonePOS.Length; i++) 
		{
			Bones_Colector[boneIndexes [i]].SetActive (true);
			Bones_Colector[boneIndexes [i]].transform.position=BonePOS[i].transform.position;
			Bones_Colector [boneIndexes [i]].GetComponent<dRAGINGxRAYScript> ().w8 ();
		}

	}

	/// <summary>
	/// Starts at 1, so the fourth Xray_FUN call makes 5 and closes the x-ray.
	/// </summary>
	int XrayChk=1;
	public void Xray_FUN()
	{
		XrayChk++;
		StartCoroutine (CloseXRay ());
	}
	IEnumerator CloseXRay()
	{

		if (XrayChk>=5) {

			yield return new WaitForSeconds (1.5f);
			hand.SetActive (true);
			Tray.SetActive (true);
			Xray.SetActive (false);
		

		GameObject.Find ("MainGameManager").GetComponent<MainGameManagerScript> ().NxtBTnopen ();

		}

	}


	void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag=="Finger"&&this.tag=="Plas") {

			this.transform.GetChild (0).GetComponent<Image> ().enabled = false;
			this.transform.GetChild (0).transform.GetChild (0).GetComponent<Image> ().enabled =true;

			this.transform.GetChild (1).GetComponent<Image> ().enabled =false;
			this.transform.GetChild (1).transform.GetChild (0).GetComponent<Image> ().enabled =true;

			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_plas_fun ();

		}	
		if (col.tag==this.tag) {
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_bonecame_fun ();
			col.GetComponent<Image> ().enabled = true;
			// Destroy takes effect at the end of the frame, so the lines after it still run.
			Destroy (this.gameObject);

			particalFUN (col.transform.GetChild (0).GetComponent<ParticleSystem> ());

			GameObject.Find ("X-ray").GetComponent<XRayScript> ().Xray_FUN ();
		}
	}
	void particalFUN(ParticleSystem particles)
	{
		particles.startColor = new Color (Random.value, Random.value, Random.value);
		particles.Play ();

	}
	/// <summary>
	/// Starts at 1, so the fourth finger exit reaches 5 and saves "plas".
	/// </summary>
	int TrayOut=1;
	void OnTriggerExit2D(Collider2D col)
	{
		if (col.tag=="Finger"&&this.tag=="Plas") {
			TrayOut++;
			col.GetComponent<Rigidbody2D> ().gravityScale = 0.5f;
			Destroy (col.GetComponent<CircleCollider2D> ());
			Destroy (col.gameObject, 1.5f);

			this.transform.GetChild (0).GetComponent<Image> ().enabled = true;
			this.transform.GetChild (0).transform.GetChild (0).GetComponent<Image> ().enabled =false;

			this.transform.GetChild (1).GetComponent<Image> ().enabled =true;
			this.transform.GetChild (1).transform.GetChild (0).GetComponent<Image> ().enabled = false;

			if (this.GetComponent<DragingScript> ().PlasChk == false) {

				this.transform.GetChild (0).GetComponent<Image> ().enabled = false;
				this.transform.GetChild (1).GetComponent<Image> ().enabled =false;
			} 
			if (TrayOut >= 5) {
				PlayerPrefs.SetInt ("plas", 1);
				PlayerPrefs.Save ();
			}

		}

	}

}
