/*
 * Runs the hand-treatment scene: the player picks a patient, pays coins for it, then works through
 * treatment steps whose completion flags are collected by compleat_game. Coins are stored in
 * PlayerPrefs under "coins", and character locks under "H_character" keys numbered from 1, which
 * lockchecking applies to the lock images. The dropper, nail scrollbar and x-ray steps use
 * coroutines for their timing. Rewarded-video, purchase and pop-up requests go to the AdsManager,
 * PurchasingManager and PopUpManager found in the scene, and most actions also call the
 * SoundManager object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MainGameManagerScript : MonoBehaviour {

	public Image Nail;
	/// <summary>
	/// Scrollbar whose value nailChange watches to start the x-ray.
	/// </summary>
	public Scrollbar mybar;
	public GameObject[] Soiling;
	public GameObject[] Pimple;
	public GameObject[] Phaans;
	public GameObject[] Dead_Skin;
	public GameObject[] hand;

	/// <summary>
	/// Counts dropper presses from 1, and Dropper_FUN only acts while it is below 4, so each round
	/// allows three drops before W8 resets it.
	/// </summary>
	int dropCount=1;
	/// <summary>
	/// Starts at 1, so the second NxtBTnopen call brings it to 3 and reveals the next button.
	/// </summary>
	int NXT=1;

	public GameObject CharacterMENU;
	public GameObject ForwdMENu;
	public GameObject Select_Character;
	public GameObject maingamePanel;
	public GameObject expressionSmileCC;
	public GameObject expressionCC;
	public GameObject Characterhalf;
	public GameObject Music_Off;
	public GameObject BTNS;
	public GameObject PausePanel;
	public GameObject examBoard;
	public GameObject dotedXray;
	public Sprite[] Character;
	public Sprite[] CharacterHalf;
	public Sprite[] expressionSmile;
	public Sprite[] examBoardUI;
	public GameObject Dropper;
	public GameObject MainPanel;
	public GameObject NXTbtn;

	public GameObject backHand;
	public GameObject NailWork;
	public GameObject BG;
	/// <summary>
	/// Index into the Character sprite arrays, and the value saved under "cha" when play starts.
	/// </summary>
	int chosenCharacter;
	/// <summary>
	/// Each treatment flag is set by compleat_game with its step number from 0 to 4, and nothing in
	/// this class clears it.
	/// </summary>
	bool laserDone=false;
	bool cottonDone=false;
	bool skinRemoverDone=false;
	bool nailWorkDone=false;
	bool bandageDone=false;



	/// <summary>
	/// True while music plays; Music_OffBTN flips it and mirrors it on the AudioSource.
	/// </summary>
	bool Musicchk=true;
	/// <summary>
	/// Tracks which of the two button-bar animations plays next.
	/// </summary>
	bool Arrowchk=true;

	float bb=0f;

	public GameObject alertcontainer;
	public GameObject compeletlevel;
	public GameObject rewardedvdopanel;

	public Text coinstxt;
	public int coins;
	public int temp;
	public GameObject[] lockedimg;



	[SerializeField]
	private Text CongratulationsText;
	[SerializeField]
	private Text SelectPatientText;
	[SerializeField]
	private Text PauseText;
	[SerializeField]
	private Text ResumeText;
	[SerializeField]
	private Text PHomeText;
	[SerializeField]
	private Text ReplayText;
	[SerializeField]
	private Text NextText;
	[SerializeField]
	private Text HomeText;
	[SerializeField]
	private Text GreatJobText;
	[SerializeField]
	private Text NoThanksText;
	[SerializeField]
	private Text NoThanksText1;
	[SerializeField]
	private Text WatchVideoText;
	[SerializeField]
	private Text WatchVideoText1;
	[SerializeField]
	private Text BuyCoinsText;
	[SerializeField]
	private Text WatchToUnlockCharacterText;
	[SerializeField]
	private Text UnlockCharacterText;
	[SerializeField]
	private Text SorryOutOfCoinsCoinsText;
	[SerializeField]
	private Text InsuffecientCoinsText;
	[SerializeField]
	private Text DoctorDescriptionText;
	[SerializeField]
	private GameObject Doctor;
	[SerializeField]
	private Text CompleteCoinsText;
	/// <summary>
	/// Starting value of the coin count-up on the completion panel, set to the balance left after
	/// paying for a character.
	/// </summary>
	private int currentCoins;
	/// <summary>
	/// Target of the count-up, set to currentCoins plus 60 when the level completes.
	/// </summary>
	private int IncreasedCoins;
	[SerializeField]
	private int CharacterIndex=0;


	/// <summary>
	/// InvokeRepeating calls this on each tick. Until currentCoins equals IncreasedCoins, it shows
	/// the value, adds one and plays a coin sound; on reaching the target it shows the final value
	/// and cancels itself. Example: from 70 with a target of 130, the ticks show 70 through 129,
	/// and then 130 stops it.
	/// </summary>
	private void CoinIncreament()
	{
		if (IncreasedCoins != currentCoins) {
			CompleteCoinsText.text = currentCoins.ToString();
			currentCoins++;
			FindObjectOfType<SoundManager> ().CoinEarnedSound ();
		} else if (currentCoins >= IncreasedCoins) {
			CompleteCoinsText.text = currentCoins.ToString();
			currentCoins++;
			CancelInvoke ("CoinIncreament");
		}
	}
	void Awake()
	{
	}



	/// <summary>
	/// Locks and texts are applied first, then the saved coin total is read into temp and shown.
	/// </summary>
	public void Start()
	{
		
		lockchecking ();
		LanguageManager ();
		temp=PlayerPrefs.GetInt("coins");
		coinstxt.text=temp.ToString();

		FindObjectOfType<AdsManager> ().showBannerAd ();
	}


	/// <summary>
	/// The hint board shows only while the "Hint" preference is 0. hint picks the sprite from
	/// examBoardUI, and arsalan hides the board after 0.8 seconds.
	/// </summary>
	public void examBoard_fun(int hint)
	{
		if (PlayerPrefs.GetInt ("Hint") == 0) {
			examBoard.transform.GetChild (0).GetComponent<Image> ().sprite = examBoardUI [hint];
			examBoard.SetActive (true);
			StartCoroutine (arsalan ());
		}
	}
	IEnumerator arsalan()
	{
		yield return new WaitForSeconds (0.8f);
		examBoard.SetActive (false);
	}

	/// <summary>
	/// Each call latches one step flag, and once all five are set the level completes. Step values
	/// outside 0 to 4 set no flag but still run the all-done check.
	/// </summary>
	public void compleat_game(int step)
	{
		switch (step) {
		case 0:
			laserDone = true;
			break;
		case 1:
			cottonDone = true;
			break;
		case 2:
			skinRemoverDone = true;
			break;
		case 3:
			nailWorkDone = true;
			break;
		case 4:
			bandageDone = true;
			break;

		}
		if (laserDone && cottonDone && skinRemoverDone && nailWorkDone && bandageDone) 
		{
			IncreasedCoins = currentCoins + 60;
			PlayerPrefs.SetInt("coins",PlayerPrefs.GetInt("coins") + 60);
			PlayerPrefs.Save();
			compeletlevel.SetActive(true);
			FindObjectOfType<SoundManager> ().SurgeryCompletedSound ();
			// Completion adds 60 coins to the stored total and opens the panel, then the count-up
			// starts after 1.1 seconds with 0.04-second ticks. InvokeRepeating and CancelInvoke
			// find CoinIncreament by this string, so the string must match the method name.
			InvokeRepeating ("CoinIncreament",1.1f,0.04f);
			FindObjectOfType<AdsManager> ().Invoke ("ShowAds", 2f);



		}

	}

	public void pauseBTN()
	{
		PausePanel.SetActive (true);
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
		FindObjectOfType<AdsManager>().ShowAds ();
	}
	public void ResumeBTN()
	{
		PausePanel.SetActive (false);
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
	}
	public void ReplayBTN()
	{
		// Reloads through the LoadingGame scene with a 5-second fade.
		Initiate.Fade ("LoadingGame", Color.black,5f);
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
	}
	public void Music_OffBTN()
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
		// Turning music off shows the panel's own Image and hides its child Image, and turning it
		// on reverses both. The MusicManager AudioSource is enabled to match Musicchk.
		if (Musicchk == true) {
			Musicchk = false;
			Music_Off.GetComponent<Image> ().enabled =true;
			Music_Off.transform.GetChild (0).GetComponent<Image> ().enabled = Musicchk;
			GameObject.Find ("MusicManager").GetComponent<AudioSource> ().enabled = Musicchk;

		} else
		{
			Musicchk = true;
			Music_Off.GetComponent<Image> ().enabled =false;
			Music_Off.transform.GetChild (0).GetComponent<Image> ().enabled = Musicchk;
			GameObject.Find ("MusicManager").GetComponent<AudioSource> ().enabled = Musicchk;

		}
	}
	public void Arrow_btn()
	{
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
		if (Arrowchk==true) {
			Arrowchk = false;
			BTNS.GetComponent<Animation> ().Play ("buttons001Animation");

		} else
		{
			Arrowchk = true;
			BTNS.GetComponent<Animation> ().Play ("buttons002Animation");
		}
	}
	public void Home_BTN()
	{
		Initiate.Fade ("Menu", Color.black,3f);
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
	}
	/// <summary>
	/// An unlocked character costs 30 coins. With enough coins, the balance is reduced and saved,
	/// currentCoins takes the new balance for the later count-up, and play starts; for example, 100
	/// stored coins become 70. With too few coins the alert panel opens, and a locked character
	/// only logs.
	/// </summary>
	public void Character_SElection(int character)
	{
		if (lockedimg [character].activeInHierarchy) 
		{
			Debug.Log ("locked ");   
		}
		if (!lockedimg [character].activeInHierarchy) {

			if (PlayerPrefs.GetInt ("coins") >= 30) {
				coins = PlayerPrefs.GetInt ("coins") - 30;
				currentCoins = coins;
				// Shows temp, the total read in Start, on the completion text until the count-up
				// replaces it.
				CompleteCoinsText.text=temp.ToString();
				coinstxt.text = coins.ToString ();
				PlayerPrefs.SetInt ("coins", coins);
				PlayerPrefs.Save ();
				Debug.Log (PlayerPrefs.GetInt ("coins"));
					chosenCharacter = character;
					GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_buttonplay_fun ();
					startForGAMEfun ();
			} else {
				alertcontainer.SetActive (true);
			}
		}
	}
	/// <summary>
	/// Swaps to the smiling face, and EXP restores the normal face after one second.
	/// </summary>
	public void CharacterEXP_fun()
	{
		expressionCC.SetActive (false);
		expressionSmileCC.SetActive (true);
		StartCoroutine (EXP ());


	}
	IEnumerator EXP()
	{
		yield return new WaitForSeconds (1f);

		expressionCC.SetActive (true);
		expressionSmileCC.SetActive (false);
	}
	/// <summary>
	/// Forwd_FUN previews character 1 and back_FUN previews character 0, each pointing the menu,
	/// half-body and smile images at the matching sprites.
	/// </summary>
	public void Forwd_FUN()
	{
		chosenCharacter = 1;
		CharacterMENU.GetComponent<Image> ().sprite = Character [chosenCharacter];
		Characterhalf.GetComponent<Image> ().sprite = CharacterHalf [chosenCharacter];
		expressionSmileCC.GetComponent<Image> ().sprite = expressionSmile [chosenCharacter];
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();
	}
	public void back_FUN()
	{
		chosenCharacter = 0;
		CharacterMENU.GetComponent<Image> ().sprite = Character [chosenCharacter];
		Characterhalf.GetComponent<Image> ().sprite = CharacterHalf [chosenCharacter];
		expressionSmileCC.GetComponent<Image> ().sprite = expressionSmile [chosenCharacter];
		GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_smallBTNS_fun ();

	}

	/// <summary>
	/// Saves the chosen character under "cha", then turns on one random Soiling entry, one random
	/// Phaans entry and two distinct pimples.
	/// </summary>
	void startForGAMEfun()
	{
		Doctor.SetActive(true);
		Select_Character.SetActive(false);
		maingamePanel.SetActive(true);
		PlayerPrefs.SetInt("cha",chosenCharacter);
		PlayerPrefs.Save();

		// The integer overload of Random.Range excludes its upper bound, so the drawn index stays
		// inside the array.
		Soiling[Random.Range(0,Soiling.Length)].SetActive(true);
		Phaans[Random.Range(0,Phaans.Length)].SetActive(true);
		Pimples_FUn();

	}
	/// <summary>
	/// Draws two indexes and retries recursively until they differ, so this finishes only if Pimple
	/// has at least two entries.
	/// </summary>
	void Pimples_FUn()
	{
		int first=Random.Range(0,Pimple.Length);
		int second=Random.Range(0,Pimple.Length);
		if (first == second) {
			Pimples_FUn ();
			return;
		}
		Pimple[first].SetActive(true);
		Pimple[second].SetActive(true);

	}
	/// <summary>
	/// Starting from 1, the second call reaches 3 and shows NXTbtn, and later calls pass 3 without
	/// changing anything.
	/// </summary>
	public void NxtBTnopen()
	{
		NXT++;
		Debug.Log (NXT);
		if (NXT==3) {
			NXTbtn.SetActive(true);
		}

	}
	/// <summary>
	/// Closing nail work counts as step 3 of compleat_game.
	/// </summary>
	public void BackBTN_fun()
	{
		BG.SetActive(false);
		NailWork.SetActive(false);
		compleat_game (3);
	}

	public void NXTBTN_FUN()
	{

		backHand.SetActive(true);
		hand[0].SetActive(false);
		hand[1].SetActive(false);

	}
	public void Nail_funOpen()
	{
		BG.SetActive(true);
		NailWork.SetActive(true);
	}


	void Update()
	{
	}

	/// <summary>
	/// The "pimple" preference, from 1 to 4, picks both the drop animation and the Pimple element
	/// at pimple-1 that W8 fades. The dropper button is disabled during each drop, and W8 enables
	/// it again.
	/// </summary>
	public void Dropper_FUN()
	{
		
			int pimple = PlayerPrefs.GetInt ("pimple");

		if (dropCount<4) {
			Debug.Log ("ddd");
			Dropper.transform.GetChild (0).GetComponent<Button> ().enabled =false;
			CharacterEXP_fun ();
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_Water_Drops_fun ();
			switch (pimple) {
			case 1:
				Dropper.GetComponent<Animation> ().Play ("PimpleDrop1waterAnimation");
				break;
			case 2:
				Dropper.GetComponent<Animation> ().Play ("PimpleDrop2waterAnimation");
				break;
			case 3:
				Dropper.GetComponent<Animation> ().Play ("PimpleDrop3waterAnimation");
				break;
			case 4:
				Dropper.GetComponent<Animation> ().Play ("PimpleDrop4waterAnimation");
				break;

			}
			dropCount++;
			StartCoroutine (W8 (pimple));
		}
	}
	/// <summary>
	/// After one second the pimple's alpha drops by 0.4; if it starts at 1, it goes to 0.6, 0.2,
	/// then -0.2 on the third drop. Below zero, a random-coloured particle burst plays and the
	/// pimple hides a second later. On the third drop dropCount resets to 1 and dragging is
	/// re-enabled after half a second, so the button check at the end passes again.
	/// </summary>
	IEnumerator W8(int pimple)
	{
		yield return new WaitForSeconds (1f);
		Color color = Pimple [pimple - 1].GetComponent<Image> ().color;
		color.a = color.a - 0.4f;
		Pimple [pimple - 1].GetComponent<Image> ().color = color;
		if (dropCount==4) 
		{
			dropCount = 1;
			yield return new WaitForSeconds (0.5f);
			Dropper.GetComponent<DragingScript> ().enabled = true;
			Dropper.GetComponent<DragingScript> ().upBTNfun ();
		}
			if (color.a < 0f) {
			Pimple [pimple - 1].transform.GetChild (0).GetComponent<ParticleSystem> ().startColor = new Color (Random.value, Random.value, Random.value);
			Pimple [pimple - 1].transform.GetChild (0).GetComponent<ParticleSystem> ().Play ();
				yield return new WaitForSeconds (1f);
				Pimple [pimple - 1].SetActive (false);
			}
		if (dropCount<4) {
			Dropper.transform.GetChild (0).GetComponent<Button> ().enabled =true;
		}

	}
	/// <summary>
	/// Starts the x-ray only once the scrollbar reaches 0. After two seconds w8 sets the value back
	/// to 1 and makes the scrollbar non-interactable, so it cannot be dragged again.
	/// </summary>
	public void nailChange()
	{
		dotedXray.SetActive(false);
		if (mybar.value<=0f) {
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().hand_Xray_came_fun ();
			MainPanel.GetComponent<Animation> ().Play ("XRAYAnimation");
			StartCoroutine (w8 ());

		}



	}
	IEnumerator w8(){
		yield return new WaitForSeconds (2f);

		mybar.value=1;
		mybar.interactable=false;

	}

	public void alertpanelCross()
	{
		// Closing the alert goes to the Menu scene with a 3-second fade instead of only hiding the
		// panel.
		Initiate.Fade ("Menu", Color.black,3f);
	}


	/// <summary>
	/// CharacterIndex is stored whether or not a video is available, and UserReward reads it to
	/// choose the unlock key.
	/// </summary>
	public void watchvideo(int character)
	{

		if (FindObjectOfType<AdsManager>().isRewardedVideoAvailable())
		{
			rewardedvdopanel.SetActive(true);
		} else {
			FindObjectOfType<PopUpManager> ().DisplayPopUp ();
			FindObjectOfType<PopUpManager> ().popUpHeadingText.text = "Try Again Later";
			FindObjectOfType<PopUpManager> ().popUpMessageText.text = "Sorry, we're unable to fatch rewarded video at this moment. Please stay connected with internet.";

		}
		CharacterIndex=character;
	}
	public void WatchVideo()
	{
		rewardedvdopanel.SetActive(false);
		FindObjectOfType<AdsManager>().showRewardedVideo("Hand");
	}
	/// <summary>
	/// Writes 0, which lockchecking treats as unlocked, under the key numbered CharacterIndex+1 to
	/// match lockchecking's one-based keys, then refreshes the lock images.
	/// </summary>
	public void UserReward()
	{
		PlayerPrefs.SetInt("H_character" + (CharacterIndex + 1),0);
		PlayerPrefs.Save();
		lockchecking ();
		Debug.Log("H_character" +   CharacterIndex);
	}






	public void watchvideoForCoins()
	{
		if (FindObjectOfType<AdsManager> ().isRewardedVideoAvailable ()) {
			FindObjectOfType<AdsManager> ().showRewardedVideo ("HandCoins");
		} else {
			FindObjectOfType<PopUpManager> ().DisplayPopUp ();
			FindObjectOfType<PopUpManager> ().popUpHeadingText.text = "No video Available";
			FindObjectOfType<PopUpManager> ().popUpMessageText.text = "Sorry, no rewarded video availableat this time. Be sure to connected with internet and try again later.";
		}

	}
	/// <summary>
	/// Adds 50 to the stored coin total, shows the new total and closes the out-of-coins alert.
	/// </summary>
	public void UserCoinReward()
	{
		FindObjectOfType<PopUpManager> ().DisplayPopUp ();
		FindObjectOfType<PopUpManager> ().popUpHeadingText.text = "Congratulations";
		FindObjectOfType<PopUpManager> ().popUpMessageText.text = "50 coins have been added in your account.";
		PlayerPrefs.SetInt ("coins", PlayerPrefs.GetInt ("coins") + 50);
		PlayerPrefs.Save ();
		coinstxt.text = PlayerPrefs.GetInt ("coins").ToString ();
		alertcontainer.SetActive(false);
	}
	public void watchvideoNoBtn()
	{
		rewardedvdopanel.SetActive (false);
	}
	public void nxtBtn()
		{
		Initiate.Fade ("SelectGamePlay", Color.black, 5f);
	}
	/// <summary>
	/// A key value of 0 hides a lock image and 1 shows it, and any other value leaves the image as
	/// it is in the scene.
	/// </summary>
	public void lockchecking()
	{
		for (int i = 0; i < lockedimg.Length; i++) 
		{
			if (PlayerPrefs.GetInt("H_character"+ (i +1))==0) 
			{
				lockedimg[i].SetActive(false);
			}
			if (PlayerPrefs.GetInt("H_character"+ (i + 1))==1) 
			{
				lockedimg[i].SetActive(true);
			}
		}
	}
	public void backBtn()
	{
		Initiate.Fade ("SelectGamePlay", Color.black, 3f);
	}
	public void LanguageManager ()
	{
		// Preference 0 and unmatched values keep the scene's own texts, and each language case
		// overwrites the same set of labels.
		switch (PlayerPrefs.GetInt ("CurrentLanguage")) {
		case 0:
			break;
		case (int)Language.English:
			// English

			CongratulationsText.text = "Congratulations";
			SelectPatientText.text = "SELECT PATIENT";
			PauseText.text = "Pause";
			ResumeText.text = "Resume";
			PHomeText.text = "Home";
			ReplayText.text = "Replay";
			NextText.text = "Next";
			HomeText.text = "Home";
			GreatJobText.text = "You have done a great job.";
			NoThanksText.text = "NO Thanks";
			NoThanksText1.text = "NO Thanks";
			WatchVideoText.text = "Watch Video";
			WatchVideoText1.text = "Watch Video";
			BuyCoinsText.text = "Buy Coins";
			WatchToUnlockCharacterText.text = "Watch Video To Unlock New Character";
			UnlockCharacterText.text = "Unlock New Character";
			SorryOutOfCoinsCoinsText.text = "Sorry, You Are OUT OF COINS";
			InsuffecientCoinsText.text = "Insufficient Coins";

			break;
		case (int)Language.French:
			// French

			CongratulationsText.text = "Toutes nos félicitations";
			SelectPatientText.text = "SÉLECTIONNER UN PATIENT";
			PauseText.text = "Pause";
			ResumeText.text = "Continuer";
			PHomeText.text = "Accueil";
			ReplayText.text = "Rejouer";
			NextText.text = "Suivante";
			HomeText.text = "Accueil";
			GreatJobText.text = "Tu as fais un bon travail.";
			NoThanksText.text = "Non merciu";
			NoThanksText1.text = "Non merciu";
			WatchVideoText.text = "Regarder la vidéo";
			WatchVideoText1.text = "Regarder la vidéo";
			BuyCoinsText.text = "Acheter des pièces";
			WatchToUnlockCharacterText.text = "Regarder la vidéo pour déverrouiller un nouveau personnage.";
			UnlockCharacterText.text = "Débloquer un nouveau personnage";
			SorryOutOfCoinsCoinsText.text = "Désolé, vous êtes hors de la monnaie";
			InsuffecientCoinsText.text = "Dollars insuffisants";

			break;
		case (int)Language.German:
			// Germany

			CongratulationsText.text = "Herzliche Glückwünsche";
			SelectPatientText.text = "PATIENT WÄHLEN";
			PauseText.text = "Pause";
			ResumeText.text = "Fortsetzen";
			PHomeText.text = "Zuhause";
			ReplayText.text = "Wiederholung";
			NextText.text = "Nächster";
			HomeText.text = "Zuhause";
			GreatJobText.text = "Du hast eine tolle Arbeit geleistet";
			NoThanksText.text = "Nein Danke";
			NoThanksText1.text = "Nein Danke";
			WatchVideoText.text = "Video ansehen";
			WatchVideoText1.text = "Video ansehen";
			BuyCoinsText.text = "Kaufe Münzen";
			WatchToUnlockCharacterText.text = "Video ansehen, um einen neuen Charakter freizuschalten.";
			UnlockCharacterText.text = "Schalte den neuen Charakter frei";
			SorryOutOfCoinsCoinsText.text = "Entschuldigung, du bist NICHT MÜNZEN";
			InsuffecientCoinsText.text = "Unzureichende Münzen";

			break;
		case (int)Language.Portuguese:
			// Portuguese

			CongratulationsText.text = "Parabéns";
			SelectPatientText.text = "SELECIONAR PACIENTE";
			PauseText.text = "Pausa";
			ResumeText.text = "Continuar";
			PHomeText.text = "Casa";
			ReplayText.text = "voltar a realizar";
			NextText.text = "Próximo";
			HomeText.text = "Casa";
			GreatJobText.text = "Você fez um ótimo trabalho.";
			NoThanksText.text = "Não, obrigado";
			NoThanksText1.text = "Não, obrigado";
			WatchVideoText.text = "Watch Video";
			WatchVideoText1.text = "Watch Video";
			BuyCoinsText.text = "Comprar moedas";
			WatchToUnlockCharacterText.text = "Assista ao vídeo para desbloquear novo personagem.";
			UnlockCharacterText.text = "Desbloquear novo personagem";
			SorryOutOfCoinsCoinsText.text = "Desculpe, você está FORA DE MOEDAS";
			InsuffecientCoinsText.text = "Moedas Insuficientes";

			break;
		case (int)Language.Russian:
			// Russian

			CongratulationsText.text = "Поздравляю";
			SelectPatientText.text = "ВЫБЕРИТЕ ПАЦИЕНТА";
			PauseText.text = "Пауза";
			ResumeText.text = "Продолжить";
			PHomeText.text = "Главная";
			ReplayText.text = "переигровка";
			NextText.text = "следующий";
			HomeText.text = "Главная";
			GreatJobText.text = "Ты сделал отличную работу.";
			NoThanksText.text = "Нет, спасибо";
			NoThanksText1.text = "Нет, спасибо";
			WatchVideoText.text = "Смотреть видео";
			WatchVideoText1.text = "Смотреть видео";
			BuyCoinsText.text = "Купите монеты";
			WatchToUnlockCharacterText.text = "Смотреть видео, чтобы разблокировать нового персонажа.";
			UnlockCharacterText.text = "Разблокировать новый персонаж";
			SorryOutOfCoinsCoinsText.text = "Извините, у вас нет монет";
			InsuffecientCoinsText.text = "Недостаточно монет";

			break;


		default:
			
			break;
	}
}
	/// <summary>
	/// The scene name "Hand" is set on PurchasingManager after its panel opens.
	/// </summary>
	public void Market() 
	{
		FindObjectOfType<PurchasingManager> ().OpenPurchasingPanel ();
		FindObjectOfType<PurchasingManager> ().PurchasingSceneName = "Hand";
	}
}
