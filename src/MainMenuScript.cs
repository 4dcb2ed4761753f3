/*
 * Runs the game's main menu: it shows and hides the menu panels, handles the bow shop, stores
 * settings and starts the level scene. Start reads the saved control scheme and the saved bow from
 * PlayerPrefs into the static fields TouchpadEnable and BowNumber, then shows the main menu.
 * Update redraws the music and control toggle images every frame from AudioListener.pause and
 * TouchpadEnable. In the shop, Next and Previous move the NextButtonVal cursor across five bow
 * displays, buy opens either the confirm panel or the no-money panel, and YesButton takes the
 * coins and saves the "GunPr" and "GunNLockable" keys. Panels close in two steps: an Animator
 * "Close" bool is set, then a coroutine waits, clears it and deactivates the panel.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class MainMenuScript : MonoBehaviour
{

	public GameObject MainMenu;
	public GameObject ChooseMenu;
	public GameObject LevelLodingCanvas;
	public GameObject GunBuyMenu;
	public GameObject AlertMenu;
	/// <summary>
	/// These four objects come in pairs. While audio is not paused, Music_Button_On and
	/// Music_Button_off_sel are shown; while it is paused, Music_Button_on_Sel and Music_Button_off
	/// are shown.
	/// </summary>
	public GameObject Music_Button_On;
	public GameObject Music_Button_on_Sel;
	public GameObject Music_Button_off;
	public GameObject Music_Button_off_sel;
	/// <summary>
	/// Menusound is played with PlayOneShot, so it can overlap other sounds. ClickSound is assigned
	/// as the source's clip and played, which replaces whatever clip was set before.
	/// </summary>
	public AudioClip Menusound,ClickSound;
		/// <summary>
		/// Holds the selected bow as a value from 1 to 6. It is static, so it can be read without
		/// an instance of this class. It is derived from "GunPr", where the first bow is stored as
		/// 0 and the others as 2 to 6.
		/// </summary>
		public static int BowNumber;
	/// <summary>
	/// Despite its name, this lock image is used for every priced bow. It is enabled when the bow
	/// shown is not owned and the stored TotalCoins is below its price.
	/// </summary>
	public Image Gun2Lock;
	/// <summary>
	/// These static bools are only ever set to true in this class. They are separate from the
	/// PlayerPrefs keys that share their names.
	/// </summary>
	public static bool Gun2Lockable;
	public static bool Gun3Lockable;
	public Text GunLevelScoreindicator ;
		/// <summary>
		/// These are the display objects for the five bows in the shop. Navigation keeps one of
		/// them active at a time.
		/// </summary>
		public GameObject G1,G2 , G3 , G4 , G5;
		public Text BuyMenuButtonText;
	public Text Price;
	public Text ClipSize;
	public Text Accuracy;
	int i;
	int j;
	/// <summary>
	/// This is the shop cursor: 1 is the free first bow and 2 to 5 are the priced ones. Next raises
	/// it and Previous lowers it. buy and YesButton use it to decide which bow to act on.
	/// </summary>
	int NextButtonVal;
	public GameObject NextGun_Button, PreviousGun_Button,Purchase_Button,Select_Button ,NoMoneyIndicator_Menu;
	/// <summary>
	/// This object is active only while the bow shop is open.
	/// </summary>
	public GameObject BowBuyobjCollection;
	public GameObject SettingImage;
	/// <summary>
	/// True means touchpad control and false means tilt. Touchpad() writes it to the "Control" key
	/// as "Touchpad" or "Tilt".
	/// </summary>
	public static bool TouchpadEnable;
    /// <summary>
    /// In touchpad mode TouchPreesed and TiltNotPressed are shown; in tilt mode TouchNotPressed and
    /// TittPressed are shown.
    /// </summary>
    public GameObject TouchNotPressed;
    public GameObject TouchPreesed;
    public GameObject TiltNotPressed;
    public GameObject TittPressed;
	public GameObject BowAndArrow;
	/// <summary>
	/// This field is replaced by a tag lookup in chooseLevel1 and chooseLevel2.
	/// </summary>
	public GameObject Duck;

	void Start ()
	{
		BowBuyobjCollection.SetActive (false);
		// WaitForSeconds counts scaled time. If timeScale were left at 0, the load and close
		// coroutines in this class would never resume.
		Time.timeScale = 1;
		NoMoneyIndicator_Menu.SetActive (false);
		Purchase_Button.SetActive (false);
		Select_Button.SetActive (false);
       
        // A missing or unknown "Control" value does not equal "Tilt", so touchpad is the default
        // mode.
        TouchpadEnable = true;
        if (PlayerPrefs.GetString ("Control") == "Tilt") {
            TouchpadEnable = false;
        } else {
            TouchpadEnable = true;
            TouchNotPressed.SetActive (true);
            TouchPreesed.SetActive (false);
            TiltNotPressed.SetActive (false);
            TittPressed.SetActive (true);
        }
		SettingImage.SetActive (false);
		// Each Text field is replaced by the Text component found on its own GameObject.
		Price = Price.GetComponent<Text> ();
		ClipSize = ClipSize.GetComponent<Text> ();
		Accuracy = Accuracy.GetComponent<Text> ();
		// The shop cursor starts on the first bow, so there is nothing before it and the Previous
		// button is hidden.
		i = 0;
		j = 0;
		NextButtonVal = 1;
		PreviousGun_Button.SetActive (false);
		//--- Switching guns buy Butns And Guns ---------------//
		if (PlayerPrefs.GetInt ("GunPr") == 2) {
			BowNumber = 2;
		} else if (PlayerPrefs.GetInt ("GunPr") == 3) {
			BowNumber = 3;
		} else if (PlayerPrefs.GetInt ("GunPr") == 4) {
			BowNumber = 4;
		}else if (PlayerPrefs.GetInt ("GunPr") == 5) {
			BowNumber = 5;
		}else if (PlayerPrefs.GetInt ("GunPr") == 6) {
			BowNumber = 6;
		}else {
			BowNumber = 1;
		}
		
		LevelLodingCanvas.SetActive (false);
		GunLevelScoreindicator = GunLevelScoreindicator.GetComponent<Text> ();
		MainMenu.SetActive (true);
		MenuSoundPlay ();
		
		///  ---------- Gun 2 ------ Check  Lock Image --------------//
		Gun2Lock.enabled = false;
	}


	void Update ()
	{
		// ----------- Music Sound on/Off ---------------//
		if (AudioListener.pause == false) {
			Music_Button_On.SetActive (true);
			Music_Button_on_Sel.SetActive (false);
			Music_Button_off.SetActive (false);
			Music_Button_off_sel.SetActive (true);
		} else {
			Music_Button_On.SetActive (false);
			Music_Button_on_Sel.SetActive (true);
			Music_Button_off.SetActive (true);
			Music_Button_off_sel.SetActive (false);
		}
        // This runs every frame, so it overrides the toggle images set in Start and Setting on the
        // next frame.
        if (TouchpadEnable) {
            TouchNotPressed.SetActive (false);
            TouchPreesed.SetActive (true);
            TiltNotPressed.SetActive (true);
            TittPressed.SetActive (false);
        } else {
            TouchNotPressed.SetActive (true);
            TouchPreesed.SetActive (false);
            TiltNotPressed.SetActive (false);
            TittPressed.SetActive (true);
        }
    }

	/// <summary>
	/// Maps only "GunPr" values 0, 2 and 3; any other value leaves BowNumber as Start set it. It
	/// loads the level scene without showing LevelLodingCanvas.
	/// </summary>
	public void StartCamp ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		MainMenu.SetActive (false);
		Time.timeScale = 1;
		if (PlayerPrefs.GetInt ("GunPr") == 0) {
			BowNumber = 1;
		} else if (PlayerPrefs.GetInt ("GunPr") == 2) {
			BowNumber = 2;
		} else if (PlayerPrefs.GetInt ("GunPr") == 3) {
			BowNumber = 3;
		}
		StartCoroutine (LoadLevels ());
	}

	public void SoundOnOff ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		// AudioListener.pause pauses all audio globally. The images are switched here at once, and
		// Update keeps them matching afterwards.
		if (AudioListener.pause == false) {
			Music_Button_On.SetActive (false);
			Music_Button_on_Sel.SetActive (true);
			Music_Button_off.SetActive (true);
			Music_Button_off_sel.SetActive (false);
			AudioListener.pause = true;
		} else {
			Music_Button_On.SetActive (true);
			Music_Button_on_Sel.SetActive (false);
			Music_Button_off.SetActive (false);
			Music_Button_off_sel.SetActive (true);
			AudioListener.pause = false;
		}
	}

	/// <summary>
	/// Only plays the click sound.
	/// </summary>
	public void Change_Sensivity ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
	}

	/// <summary>
	/// Refreshes BowNumber from "GunPr" the same way Start does, except that a value of 1 or any
	/// unlisted value leaves it unchanged. It then swaps the main menu for the level chooser.
	/// </summary>
	public void Play ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		MainMenu.SetActive (false);
		if (PlayerPrefs.GetInt ("GunPr") == 2) {
			BowNumber = 2;
		} else if (PlayerPrefs.GetInt ("GunPr") == 3) {
			BowNumber = 3;
		}else if (PlayerPrefs.GetInt ("GunPr") == 4) {
			BowNumber = 4;
		}else if (PlayerPrefs.GetInt ("GunPr") == 5) {
			BowNumber = 5;
		}else if (PlayerPrefs.GetInt ("GunPr") == 6) {
			BowNumber = 6;
		} else if (PlayerPrefs.GetInt ("GunPr") == 0) {
			BowNumber = 1;
		}
			ChooseMenu.SetActive (true);
		BowAndArrow.SetActive (false);
		MenuSoundPlay ();
	
	}

	/// <summary>
	/// Writes "Level1Loaded" as 1, hides the shop and bow displays, shows the loading canvas and
	/// starts the scene load. The tag lookup needs an active object tagged "Duck":
	/// FindGameObjectWithTag returns null when none is found, and the following SetActive would
	/// then throw.
	/// </summary>
	public void chooseLevel1 ()
	{
		i = 0;
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("Level1Loaded", 1);
		BowBuyobjCollection.SetActive (false);
		BowAndArrow.SetActive (false);
		LevelLodingCanvas.SetActive (true);
		Duck = GameObject.FindGameObjectWithTag ("Duck");
		Duck.SetActive (false);
		Time.timeScale = 1;
		ChooseMenu.SetActive (false);
		// The level index counts from zero: the three chooser methods write 0, 1 and 2.
		levelIndicator.LevelNumber = 0;
		StartCoroutine (LoadLevels ());
	}

	/// <summary>
	/// Same as chooseLevel1, except that it does not hide BowBuyobjCollection or BowAndArrow.
	/// </summary>
	public void chooseLevel2 ()
	{
		i = 1;
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("Level1Loaded", 1);
		LevelLodingCanvas.SetActive (true);
		Duck = GameObject.FindGameObjectWithTag ("Duck");
		Duck.SetActive (false);
		Time.timeScale = 1;
		ChooseMenu.SetActive (false);
		levelIndicator.LevelNumber = 1;
		StartCoroutine (LoadLevels ());
	}

	/// <summary>
	/// Unlike the other two choosers, this one does not look up or hide the Duck object.
	/// </summary>
	public void chooseLevel3 ()
	{
		i = 3;
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		PlayerPrefs.SetInt ("Level1Loaded", 1);
		LevelLodingCanvas.SetActive (true);
		Time.timeScale = 1;
		ChooseMenu.SetActive (false);
		levelIndicator.LevelNumber = 2;
		StartCoroutine (LoadLevels ());
	}


	

	public void MenuSoundPlay ()
	{
		// PlayOneShot at volume 1 leaves the source's clip untouched, so this sound can overlap a
		// click that is already playing.
		GetComponent<AudioSource> ().PlayOneShot (Menusound, 1);
	}

	/// <summary>
	/// Waits one second of scaled time so the click sound and loading canvas can show. It then
	/// starts loading the "Levels" scene by name, which requires that scene to be in the build. The
	/// returned AsyncOperation is not kept.
	/// </summary>
	IEnumerator LoadLevels ()
	{
		yield return new WaitForSeconds (1f);

		Application.LoadLevelAsync ("Levels");
	}

	/// <summary>
	/// Opens the shop on the bow stored in "GunPr" and sets the cursor to match. A value of 1, 6 or
	/// any other unlisted value matches no branch, so the bow displays and NextButtonVal keep their
	/// previous state. The price, clip and accuracy texts are hard-coded here and must stay in line
	/// with the texts in Next and Previous and with the coin thresholds in buy and YesButton.
	/// </summary>
	public void GunMenu ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		MainMenu.SetActive (false);
		GunBuyMenu.SetActive (true);
		BowBuyobjCollection.SetActive (true);
		BowAndArrow.SetActive (false);
		Time.timeScale = 1;
		Purchase_Button.SetActive (false);
		if (PlayerPrefs.GetInt ("GunPr") == 0) {
			G1.SetActive (true);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (false);
			Purchase_Button.SetActive (false);
			Select_Button.SetActive (true);
			// The first bow has nothing before it, so Previous is hidden and Next is shown.
			NextGun_Button.SetActive (true);
			PreviousGun_Button.SetActive (false);
			Price.text = "Coins : Free";
			ClipSize.text = "Clip Size : 2";
			Accuracy.text = "Accuracy  : 80%";
				Gun2Lock.enabled = false;
			NextButtonVal = 1;
		} else if (PlayerPrefs.GetInt ("GunPr") == 2) {
			G1.SetActive (false);
			G2.SetActive (true);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (false);
			Select_Button.SetActive (true);
			Price.text = "Coins : 5000";
			ClipSize.text = "Clip Size : 3";
			Accuracy.text = "Accuracy  : 85%";
			NextGun_Button.SetActive (true);
			PreviousGun_Button.SetActive (true);
				Gun2Lock.enabled = false;
			NextButtonVal = 2;
		} else if (PlayerPrefs.GetInt ("GunPr") == 3) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (true);
			G4.SetActive (false);
			G5.SetActive (false);
			Select_Button.SetActive (true);
			Price.text = "Coins : 10000";
			ClipSize.text = "Clip Size : 6";
			Accuracy.text = "Accuracy  : 87.97%";
			NextGun_Button.SetActive (true);
			PreviousGun_Button.SetActive (true);
				Gun2Lock.enabled = false;
			NextButtonVal = 3;
		} else if (PlayerPrefs.GetInt ("GunPr") == 4) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (true);
			G5.SetActive (false);
			Select_Button.SetActive (true);
			Price.text = "Coins : 15000";
			ClipSize.text = "Clip Size : 9";
			Accuracy.text = "Accuracy  : 90.99%";
			NextGun_Button.SetActive (true);
			PreviousGun_Button.SetActive (true);
			Gun2Lock.enabled = false;
			NextButtonVal = 4;
		}else if (PlayerPrefs.GetInt ("GunPr") == 5) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (true);
			Select_Button.SetActive (true);
			Price.text = "Coins : 25000";
			ClipSize.text = "Clip Size : 12";
			Accuracy.text = "Accuracy  : 95.57%";
			// The fifth bow is the last one Next can reach, so Next is hidden here.
			NextGun_Button.SetActive (false);
			PreviousGun_Button.SetActive (true);
			Gun2Lock.enabled = false;
			NextButtonVal = 5;
		} 
		// Shows the stored coin total as plain digits; concatenating with "" turns the int into a
		// string.
		GunLevelScoreindicator.text = "" + PlayerPrefs.GetInt ("TotalCoins");
		MenuSoundPlay ();
	}

	/// <summary>
	/// Decides which panel to open for the bow under the cursor. If the bow is not owned (flag 0)
	/// and TotalCoins is at least the price, the confirm AlertMenu opens. If coins are short, the
	/// no-money panel opens instead. An owned bow (flag 1) or the free first bow goes straight to
	/// confirm. For example, with cursor 3, Gun3Lockable 0 and 9000 coins, 9000 is below 10000, so
	/// the no-money panel opens. A flag other than 0 or 1 opens neither panel.
	/// </summary>
	public void buy ()
	{
		if (NextButtonVal == 2) {
			if (PlayerPrefs.GetInt ("Gun2Lockable") == 0) {
				if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
					AlertMenu.SetActive (true);
					NoMoneyIndicator_Menu.SetActive (false);
				} else {
					NoMoneyIndicator_Menu.SetActive (true);
					AlertMenu.SetActive (false);

				}
			} else if (PlayerPrefs.GetInt ("Gun2Lockable") == 1) {
				NoMoneyIndicator_Menu.SetActive (false);
				AlertMenu.SetActive (true);
			}

		}
		
		if (NextButtonVal == 3) {
			if (PlayerPrefs.GetInt ("Gun3Lockable") == 0) {
				if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
					AlertMenu.SetActive (true);
					NoMoneyIndicator_Menu.SetActive (false);
				} else {
					NoMoneyIndicator_Menu.SetActive (true);
					AlertMenu.SetActive (false);

				}
			} else if (PlayerPrefs.GetInt ("Gun3Lockable") == 1) {
				Gun2Lock.enabled = false;
				AlertMenu.SetActive (true);
			}


		}
		
		if (NextButtonVal == 4) {
			if (PlayerPrefs.GetInt ("Gun4Lockable") == 0) {
				if (PlayerPrefs.GetInt("TotalCoins") >= 15000) {
					AlertMenu.SetActive (true);
					NoMoneyIndicator_Menu.SetActive (false);
				} else {
					NoMoneyIndicator_Menu.SetActive (true);
					AlertMenu.SetActive (false);

				}
			} else if (PlayerPrefs.GetInt ("Gun4Lockable") == 1) {
				Gun2Lock.enabled = false;
				AlertMenu.SetActive (true);
			}


		}

		if (NextButtonVal == 5) {
			if (PlayerPrefs.GetInt ("Gun5Lockable") == 0) {
				if (PlayerPrefs.GetInt("TotalCoins") >= 25000) {
					AlertMenu.SetActive (true);
					NoMoneyIndicator_Menu.SetActive (false);
				} else {
					NoMoneyIndicator_Menu.SetActive (true);
					AlertMenu.SetActive (false);
				}
			} else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				Gun2Lock.enabled = false;
				AlertMenu.SetActive (true);
			}
		}

		if (NextButtonVal == 6) {
			if (PlayerPrefs.GetInt ("Gun6Lockable") == 0) {
				if (PlayerPrefs.GetInt("TotalCoins") >= 50000) {
					AlertMenu.SetActive (true);
					NoMoneyIndicator_Menu.SetActive (false);
				} else {
					NoMoneyIndicator_Menu.SetActive (true);
					AlertMenu.SetActive (false);
				}
			} else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				Gun2Lock.enabled = false;
				AlertMenu.SetActive (true);
			}
		}

		// The first bow is free, so it always gets the confirm panel.
		if (NextButtonVal == 1) {
			

			Gun2Lock.enabled = false;
			AlertMenu.SetActive (true);

		}

		MenuSoundPlay();
	}

	/// <summary>
	/// Returns from the shop to the main menu. It closes the shop, confirm and no-money panels and
	/// shows the BowAndArrow display again. Only G1 to G3 are deactivated here; GunMenu sets all
	/// five again on the next open when "GunPr" matches a branch.
	/// </summary>
	public void BackButton ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		G1.SetActive (false);
		G2.SetActive (false);
		G3.SetActive (false);
		GunBuyMenu.SetActive (false);
		MainMenu.SetActive (true);
		AlertMenu.SetActive (false);
		NoMoneyIndicator_Menu.SetActive (false);
		BowBuyobjCollection.SetActive (false);
		BowAndArrow.SetActive (true);
	}

	/// <summary>
	/// Carries out the confirmed choice for the cursor's bow. An unowned bow is bought only if
	/// TotalCoins still covers the price at this moment: the price is subtracted, and "GunPr" and
	/// the bow's owned flag are saved. For example, 12000 coins at cursor 3 leaves 2000, GunPr 3
	/// and Gun3Lockable 1. An owned bow is just selected. If coins are short, no branch runs and
	/// the menus stay as they are.
	/// </summary>
	public void YesButton ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();

		 	// None of these branches change NextButtonVal, so at most one of the separate if
		 	// blocks runs per call.
		 	if (NextButtonVal == 2) {
				  		if (PlayerPrefs.GetInt ("Gun2Lockable") == 0) {
					      		if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
				  						int SubScore  = PlayerPrefs.GetInt("TotalCoins");
							SubScore = SubScore - 5000;
							PlayerPrefs.SetInt ("TotalCoins", SubScore);
				  			BowNumber = 2;
				  			PlayerPrefs.SetInt ("GunPr", 2);
				  			PlayerPrefs.SetInt ("Gun2Lockable", 1);
				  			GunBuyMenu.SetActive (false);
				  			AlertMenu.SetActive (false);
				  			MainMenu.SetActive (true);
							BowBuyobjCollection.SetActive (false);
							BowAndArrow.SetActive (true);
						}
				  } else if (PlayerPrefs.GetInt ("Gun2Lockable") == 1) {
				  			BowNumber = 2;
				  			PlayerPrefs.SetInt ("GunPr", 2);
				  			Gun2Lock.enabled = false;
				  			GunBuyMenu.SetActive (false);
				  			AlertMenu.SetActive (false);
				  			MainMenu.SetActive (true);
							BowBuyobjCollection.SetActive (false);
							BowAndArrow.SetActive (true);
				  }
		}
		  
		if (NextButtonVal == 3) {
							if (PlayerPrefs.GetInt ("Gun3Lockable") == 0) {
							   		if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
							  			int SubScore  = PlayerPrefs.GetInt("TotalCoins");
							SubScore = SubScore - 10000;
							PlayerPrefs.SetInt ("TotalCoins", SubScore);
							  			BowNumber = 3;
							  			PlayerPrefs.SetInt ("GunPr", 3);
							  			PlayerPrefs.SetInt ("Gun3Lockable", 1);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
										BowBuyobjCollection.SetActive (false);
										BowAndArrow.SetActive (true);	

						}
				  } else if (PlayerPrefs.GetInt ("Gun3Lockable") == 1) {
				  			BowNumber = 3;
							PlayerPrefs.SetInt ("GunPr", 3);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
											BowBuyobjCollection.SetActive (false);
											BowAndArrow.SetActive (true);	

				  }

		}
				  
		if (NextButtonVal == 4) {
							if (PlayerPrefs.GetInt ("Gun4Lockable") == 0) {
								     	if (PlayerPrefs.GetInt("TotalCoins") >= 15000) {
							  						int SubScore  = PlayerPrefs.GetInt("TotalCoins");
							SubScore = SubScore - 15000;
							PlayerPrefs.SetInt ("TotalCoins", SubScore);
							  			BowNumber = 4;
							  			PlayerPrefs.SetInt ("GunPr", 4);
							  			PlayerPrefs.SetInt ("Gun4Lockable", 1);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
										BowBuyobjCollection.SetActive (false);
							  			MainMenu.SetActive (true);
										BowAndArrow.SetActive (true);
						}
				  } else if (PlayerPrefs.GetInt ("Gun4Lockable") == 1) {
				  			BowNumber = 4;
							PlayerPrefs.SetInt ("GunPr", 4);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
										BowBuyobjCollection.SetActive (false);
										BowAndArrow.SetActive (true);

				  }
		}
					  
		if (NextButtonVal == 5) {
							if (PlayerPrefs.GetInt ("Gun5Lockable") == 0) {
								     	if (PlayerPrefs.GetInt("TotalCoins") >= 25000) {
							  						int SubScore  = PlayerPrefs.GetInt("TotalCoins");
							SubScore = SubScore - 25000;
							PlayerPrefs.SetInt ("TotalCoins", SubScore);
							  			BowNumber = 5;
							  			PlayerPrefs.SetInt ("GunPr", 5);
							  			PlayerPrefs.SetInt ("Gun5Lockable", 1);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
											BowBuyobjCollection.SetActive (false);
											BowAndArrow.SetActive (true);
						}
				  } else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				  			BowNumber = 5;
							PlayerPrefs.SetInt ("GunPr", 5);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
											BowBuyobjCollection.SetActive (false);
											BowAndArrow.SetActive (true);
				  }
		}
		  
		if (NextButtonVal == 6) {
							if (PlayerPrefs.GetInt ("Gun6Lockable") == 0) {
									if (PlayerPrefs.GetInt("TotalCoins") >= 50000) {
							  						int SubScore  = PlayerPrefs.GetInt("TotalCoins");
							SubScore = SubScore - 50000;
							PlayerPrefs.SetInt ("TotalCoins", SubScore);
							  			BowNumber = 6;
							  			PlayerPrefs.SetInt ("GunPr", 6);
							  			PlayerPrefs.SetInt ("Gun6Lockable", 1);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
										BowBuyobjCollection.SetActive (false);
										BowAndArrow.SetActive (true);
						}
				  } else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				  			BowNumber = 6;
							PlayerPrefs.SetInt ("GunPr", 6);
							  			GunBuyMenu.SetActive (false);
							  			AlertMenu.SetActive (false);
							  			MainMenu.SetActive (true);
							BowBuyobjCollection.SetActive (false);
							BowAndArrow.SetActive (true);
				  }
		}
				// The free bow is saved as "GunPr" 0, not 1; Start, Play and StartCamp all map 0
				// to BowNumber 1.
				if (NextButtonVal == 1) {
							BowNumber = 1;
							PlayerPrefs.SetInt ("GunPr", 0);
							GunBuyMenu.SetActive (false);
							AlertMenu.SetActive (false);
							MainMenu.SetActive (true);
							BowBuyobjCollection.SetActive (false);
							BowAndArrow.SetActive (true);
					}
			// Hides the confirm panel on every path, including a purchase that failed for lack of
			// coins. Here it is deactivated directly, without the close animation.
			AlertMenu.SetActive (false);
		}
				
	/// <summary>
	/// Starts the confirm panel's close animation. After 0.3 seconds, WaitForAlertToClose clears
	/// the bool and deactivates the panel.
	/// </summary>
	public void No_BUtton ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		AlertMenu.GetComponent<Animator> ().SetBool ("Close", true);
		StartCoroutine (WaitForAlertToClose ());
	}

	/// <summary>
	/// Moves the shop cursor one bow forward and fills in that bow's texts. An unowned bow shows
	/// Purchase instead of Select, and the lock image appears when coins are below its price. For
	/// example, at cursor 1 with Gun2Lockable 0 and 3000 coins, G2 is shown, the lock is enabled
	/// (3000 &lt; 5000) and the cursor becomes 2. At cursor 5 no branch matches, so only the menu
	/// sound plays.
	/// </summary>
	public void Next ()
	{
		MenuSoundPlay ();
		if (NextButtonVal == 1) {
			G1.SetActive (false);
			G2.SetActive (true);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (false);
			Price.text = "Coins : 5000";
			ClipSize.text = "Clip Size : 3";
			Accuracy.text = "Accuracy  : 85%";
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			// An owned flag other than 0 or 1 leaves the Select and Purchase buttons as they were.
			if (PlayerPrefs.GetInt ("Gun2Lockable") == 0) {
				Purchase_Button.SetActive (true);
				Select_Button.SetActive (false);
				if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
					Gun2Lock.enabled = false;
					Gun2Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}	
			} else if (PlayerPrefs.GetInt ("Gun2Lockable") == 1) {
				Gun2Lock.enabled = false;
				Gun2Lockable = true;
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
			}
			NextButtonVal = NextButtonVal + 1;
		} else if (NextButtonVal == 2) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (true);
			G4.SetActive (false);
			G5.SetActive (false);
			Price.text = "Coins : 10000";
			ClipSize.text = "Clip Size : 6";
			Accuracy.text = "Accuracy  : 87.97%";
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			if (PlayerPrefs.GetInt ("Gun3Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
					Gun2Lock.enabled = false;
					Gun3Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun3Lockable") == 1) {
				Gun2Lock.enabled = false;
				Gun3Lockable = true;
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
			}
			NextButtonVal = NextButtonVal + 1;
		}else if (NextButtonVal == 3) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (true);
			G5.SetActive (false);
			Price.text = "Coins : 15000";
			ClipSize.text = "Clip Size : 9";
			Accuracy.text = "Accuracy  : 90.99%";
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			if (PlayerPrefs.GetInt ("Gun4Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 15000) {
					Gun2Lock.enabled = false;
					Gun3Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun4Lockable") == 1) {
				Gun2Lock.enabled = false;
				Gun3Lockable = true;
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
			}
			NextButtonVal = NextButtonVal + 1;
		}else if (NextButtonVal == 4) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (true);
			Price.text = "Coins : 25000";
			ClipSize.text = "Clip Size : 12";
			Accuracy.text = "Accuracy  : 95.57%";
			PreviousGun_Button.SetActive (true);
			// The fifth bow is the end of the list, so Next is hidden.
			NextGun_Button.SetActive (false);
			if (PlayerPrefs.GetInt ("Gun5Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 25000) {
					Gun2Lock.enabled = false;
					Gun3Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				Gun2Lock.enabled = false;
				Gun3Lockable = true;
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
			}
			NextButtonVal = NextButtonVal + 1;
		} 
	}

	/// <summary>
	/// Moves the shop cursor one bow back, mirroring Next. Stepping back to the first bow always
	/// shows Select, because that bow is free. At cursor 1 no branch matches and only the menu
	/// sound plays.
	/// </summary>
	public void Previous ()
	{
		MenuSoundPlay ();
		if (NextButtonVal == 2) {
			G1.SetActive (true);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (false);
			NextGun_Button.SetActive (true);
			PreviousGun_Button.SetActive (false);
			Gun2Lock.enabled = false;
			Select_Button.SetActive (true);
			Purchase_Button.SetActive (false);
			Price.text = "Coins : Free";
			ClipSize.text = "Clip Size : 2";
			Accuracy.text = "Accuracy  : 80%";
			NextButtonVal = NextButtonVal - 1;
		} else if (NextButtonVal == 3) {
			G1.SetActive (false);
			G2.SetActive (true);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (false);
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			Price.text = "Coins : 5000";
			ClipSize.text = "Clip Size : 3";
			Accuracy.text = "Accuracy  : 85%";
			if (PlayerPrefs.GetInt ("Gun2Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 5000) {
					Gun2Lock.enabled = false;
					Gun2Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun2Lockable") == 1) {
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
				Gun2Lock.enabled = false;
				Gun2Lockable = true;
			}
			NextButtonVal = NextButtonVal - 1;
		}else if (NextButtonVal == 4) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (true);
			G4.SetActive (false);
			G5.SetActive (false);
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			Price.text = "Coins : 10000";
			ClipSize.text = "Clip Size : 6";
			Accuracy.text = "Accuracy  : 87.97%";
			if (PlayerPrefs.GetInt ("Gun3Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 10000) {
					Gun2Lock.enabled = false;
					Gun2Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun3Lockable") == 1) {
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
				Gun2Lock.enabled = false;
				Gun2Lockable = true;
			}
			NextButtonVal = NextButtonVal - 1;
		} else if (NextButtonVal == 5) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (true);
			G5.SetActive (false);
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			Price.text = "Coins : 15000";
			ClipSize.text = "Clip Size : 9";
			Accuracy.text = "Accuracy  : 90.99%";
			if (PlayerPrefs.GetInt ("Gun4Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 15000) {
					Gun2Lock.enabled = false;
					Gun2Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun4Lockable") == 1) {
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
				Gun2Lock.enabled = false;
				Gun2Lockable = true;
			}
			NextButtonVal = NextButtonVal - 1;
		}else if (NextButtonVal == 6) {
			G1.SetActive (false);
			G2.SetActive (false);
			G3.SetActive (false);
			G4.SetActive (false);
			G5.SetActive (true);
			PreviousGun_Button.SetActive (true);
			NextGun_Button.SetActive (true);
			Price.text = "Coins : 25000";
			ClipSize.text = "Clip Size : 12";
			Accuracy.text = "Accuracy  : 95.57%";
			if (PlayerPrefs.GetInt ("Gun5Lockable") == 0) {
				Select_Button.SetActive (false);
				Purchase_Button.SetActive (true);
				if (PlayerPrefs.GetInt("TotalCoins") >= 25000) {
					Gun2Lock.enabled = false;
					Gun2Lockable = true;
				} else {
					Gun2Lock.enabled = true;
				}
			} else if (PlayerPrefs.GetInt ("Gun5Lockable") == 1) {
				Select_Button.SetActive (true);
				Purchase_Button.SetActive (false);
				Gun2Lock.enabled = false;
				Gun2Lockable = true;
			}
			NextButtonVal = NextButtonVal - 1;
		}
	}

	/// <summary>
	/// Opens the settings panel and sets TouchpadEnable and the toggle images from the stored
	/// "Control" value. If the key is missing or holds another value, neither branch runs and
	/// TouchpadEnable keeps its value.
	/// </summary>
	public void Setting ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		if (PlayerPrefs.GetString ("Control") == "Touchpad") {
			TouchpadEnable = true;
            TouchNotPressed.SetActive(false);
            TouchPreesed.SetActive(true);
            TiltNotPressed.SetActive(true);
            TittPressed.SetActive(false);
        }
        if (PlayerPrefs.GetString("Control") == "Tilt") {
            TouchpadEnable = false;
            TouchNotPressed.SetActive(true);
            TouchPreesed.SetActive(false);
            TiltNotPressed.SetActive(false);
            TittPressed.SetActive(true);
        }
		SettingImage.SetActive (true);
	}

	/// <summary>
	/// Starts the settings close animation. waitForClose hides the panel one second later.
	/// </summary>
	public void Close ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		SettingImage.GetComponent<Animator> ().SetBool ("Close", true);
		StartCoroutine (waitForClose ());
	}

	/// <summary>
	/// Flips between touchpad and tilt control, updates the toggle images and writes the new mode
	/// to "Control" so Start and Setting pick it up later.
	/// </summary>
	public void Touchpad ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		if (TouchpadEnable) {
            PlayerPrefs.SetString("Control", "Tilt");
            TouchNotPressed.SetActive(true);
            TouchPreesed.SetActive(false);
            TiltNotPressed.SetActive(false);
            TittPressed.SetActive(true);
            TouchpadEnable = false;
        } else {
			PlayerPrefs.SetString ("Control", "Touchpad");
			TouchNotPressed.SetActive (false);
			TouchPreesed.SetActive (true);
			TiltNotPressed.SetActive (true);
			TittPressed.SetActive (false);
			TouchpadEnable = true;
		}
	}

	/// <summary>
	/// Leaves the level chooser for the main menu and shows the BowAndArrow display again.
	/// </summary>
	public void Back_Button ()
	{
		GetComponent<AudioSource> ().clip = ClickSound;
		GetComponent<AudioSource> ().Play ();
		ChooseMenu.SetActive (false);
		MainMenu.SetActive (true);
		BowAndArrow.SetActive (true);
		
	}

	/// <summary>
	/// Closes the no-money panel with its animation; unlike the other buttons, it plays no click
	/// sound.
	/// </summary>
	public void NoMoneyButton ()
	{
		NoMoneyIndicator_Menu.GetComponent<Animator> ().SetBool ("Close", true);
		StartCoroutine (NoMoneyClose ());
	}

	/// <summary>
	/// The bool is cleared before the panel is deactivated, so the next time the panel is shown it
	/// does not start in the closed state.
	/// </summary>
	IEnumerator waitForClose ()
	{
		yield return new WaitForSeconds (1);
		SettingImage.GetComponent<Animator> ().SetBool ("Close", false);
		SettingImage.SetActive (false);
		
	}

	IEnumerator WaitForAlertToClose ()
	{
		// Waits 0.3 seconds of scaled time, so this also depends on timeScale being non-zero.
		yield return new WaitForSeconds (0.3f);
		AlertMenu.GetComponent<Animator> ().SetBool ("Close", false);
		AlertMenu.SetActive (false);
	}

	IEnumerator NoMoneyClose ()
	{
		// Waits 0.2 seconds of scaled time before clearing the bool and hiding the panel, in the
		// same order as the other close coroutines.
		yield return new WaitForSeconds (0.2f);
		NoMoneyIndicator_Menu.GetComponent<Animator> ().SetBool ("Close", false);
		NoMoneyIndicator_Menu.SetActive (false);
	}
}
