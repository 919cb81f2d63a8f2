/*
 * Runs the level and car selection screen. Level buttons are shown in pages: portion_no picks the
 * page, and each button's number and lock come from its overall index compared with the saved
 * Total_unlock_levels count. The car browser steps carmodel through Cars with wraparound and shows
 * name, price, stat sliders and play/buy sprites, reading ownership from per-car is_car_buyed keys
 * in PlayerPrefs. Btn_buy takes car_price from the saved TotalDoller balance and records
 * ownership. Start sets total_level_unlock and is_car_buyed, which the buttons rely on.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class LevelSelection : MonoBehaviour {

	public Text[] Text_levelno;
	public GameObject[] lock_;
	public Slider level_slider;
	public GameObject[] Cars;
	public Image car_name_img;
	public Sprite[] car_name_sprite;
	public Image car_price_img;
	public Sprite[] car_price_sprite;


	[Space(20)]
	[Header ("GUI Animation")]
	public Canvas m_Canvas;

	private int total_level_unlock;
	/// <summary>
	/// Static, so the chosen page survives this object being destroyed and recreated.
	/// </summary>
	private static int portion_no;

	public Sprite[] img_target_object;
	public GameObject[] Level_target;

	/// <summary>
	/// Static, so the selected car carries over between instances; every per-car array is indexed
	/// by it.
	/// </summary>
	public static int carmodel;
	private bool is_car_buyed ;

	[Space(20)]
	[Header ("Shop")]
	public int[] car_price;
	public Image btn_play_car;
	public Sprite[] btn_play_car_img;
	public Image btn_buy_car;
	public Sprite[] btn_buy_car_img;

	public int[] power;
	public int[] speed;
	public int[] defence;

	public Slider sliderPower;
	public Slider sliderspeed;
	public Slider sliderdefence;

	public GameObject locks;
	public Text Total_coins;

	public Toggle toggle_sound;
	public Sprite music;
	public Image img;



	 void Start () {



		StartCoroutine (Playbtn ());

		// A first run has level 1 unlocked.
		if (!PlayerPrefs.HasKey ("Total_unlock_levels")) {

			PlayerPrefs.SetInt ("Total_unlock_levels", 1);

		}
		total_level_unlock = PlayerPrefs.GetInt ("Total_unlock_levels");

		int i = 0;
		for (i = 0; i < Text_levelno.Length; i++) {

			// Overall index is portion_no * Text_levelno.Length + i. With 5 buttons on page 1,
			// button 2 has index 7 and shows level 8; it is locked when 7 >= total_level_unlock,
			// so with 7 levels unlocked it is locked.
			Text_levelno [i].text = string.Empty + ((i + 1) + (portion_no * Text_levelno.Length));

			if (portion_no * Text_levelno.Length + i >= total_level_unlock) {

				lock_ [i].SetActive (true);
				Text_levelno[i].gameObject.SetActive (false);
			} else {
				lock_ [i].SetActive (false);
				Text_levelno[i].gameObject.SetActive (true);

			}

		}


		// Car 0 is marked owned on every Start.
		PlayerPrefs.SetInt ("is_car_buyed" + 0, 1);
		if (PlayerPrefs.GetInt ("is_car_buyed" + carmodel) == 0) {
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img [1];
			btn_buy_car.sprite = btn_buy_car_img [0];
			car_price_img.sprite = car_price_sprite[carmodel];

		} else {
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img [0];
			btn_buy_car.sprite = btn_buy_car_img [1];
			car_price_img.sprite = car_price_sprite[carmodel];
		}

		Total_coins.text = string.Empty + PlayerPrefs.GetInt ("TotalDoller");

		sliderPower.value = power[carmodel];
		sliderspeed.value = speed[carmodel];
		sliderdefence.value = defence[carmodel];
	}

	void Update () {

	}

	IEnumerator Playbtn(){
		yield return new WaitForSeconds(0.5f);
	}

	public void btn_leveltomainmenu(){


	}
	public void btn_shoptomainmenu(){




	}


	void Awake()
	{
		if(enabled)
		{

		}
	}

	public void Btn_Next_level(){

		// The page is capped at 10, so the slider moves in steps of 0.1 from 0 to 1.
		if (portion_no < 10) {
			portion_no++;
		}

		level_slider.value = portion_no * 0.1f;
		for (int i = 0; i < Text_levelno.Length; i++) {

			Text_levelno [i].text = string.Empty + ((i + 1) + (portion_no * Text_levelno.Length));

			if (portion_no * Text_levelno.Length + i >= total_level_unlock) {

				lock_ [i].SetActive (true);
				Text_levelno[i].gameObject.SetActive (false);

			} else {
				lock_ [i].SetActive (false);
				Text_levelno[i].gameObject.SetActive (true);
			}

		}
	}
	public void Btn_Back_level(){
		if (portion_no > 0) {
			portion_no--;
		}

		level_slider.value = portion_no * 0.1f;
		for (int i = 0; i < Text_levelno.Length; i++) {

			Text_levelno [i].text = string.Empty + ((i + 1) + (portion_no * Text_levelno.Length));

			if (portion_no * Text_levelno.Length + i >= total_level_unlock) {

				lock_ [i].SetActive (true);
				Text_levelno[i].gameObject.SetActive (false);

			} else {
				lock_ [i].SetActive (false);
				Text_levelno[i].gameObject.SetActive (true);
			}

		}
	}


	public void Btn_m_play(){



	}

	public void Level_nmbr(int levelnmbr){



	}

	IEnumerator lackofmoneys(){
		yield return new WaitForSeconds(1f);

	}

	public void Btn_car_next(){
		// Moving past the last car wraps to car 0.
		if (carmodel < Cars.Length - 1) {
			carmodel++;
		} else {
			carmodel = 0;
		}
		car_name_img.sprite = car_name_sprite [carmodel];
		sliderPower.value = power[carmodel];
		sliderspeed.value = speed[carmodel];
		sliderdefence.value = defence[carmodel];

		if (PlayerPrefs.GetInt ("is_car_buyed" + carmodel) == 0) {
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img [1];
			btn_buy_car.sprite = btn_buy_car_img [0];
			car_price_img.sprite = car_price_sprite [carmodel];

			locks.SetActive (true);
		} else {
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img [0];
			btn_buy_car.sprite = btn_buy_car_img [1];
			// An owned car 0 shows its own price sprite, while other owned cars show index 6;
			// car_price_sprite must have at least 7 entries.
			car_price_img.sprite = car_price_sprite [carmodel > 0 ? 6 : 0];

			locks.SetActive (false);
		}
	}

	public void Btn_car_back(){

		if (carmodel > 0) {
			carmodel--;
		} else {
			carmodel = Cars.Length - 1;
		}
		car_name_img.sprite = car_name_sprite [carmodel];
		// Overwritten below once ownership is known.
		car_price_img.sprite = car_price_sprite [carmodel];
		sliderPower.value = power [carmodel];
		sliderspeed.value = speed [carmodel];
		sliderdefence.value = defence [carmodel];

		if (PlayerPrefs.GetInt ("is_car_buyed" + carmodel) == 0) {
			is_car_buyed = false;
			btn_play_car.sprite = btn_play_car_img [1];
			btn_buy_car.sprite = btn_buy_car_img [0];
			car_price_img.sprite = car_price_sprite [carmodel];

			locks.SetActive (true);
		} else {
			is_car_buyed = true;
			btn_play_car.sprite = btn_play_car_img [0];
			btn_buy_car.sprite = btn_buy_car_img [1];
			if (carmodel > 0) {
				car_price_img.sprite = car_price_sprite [6];
			} else {
				car_price_img.sprite = car_price_sprite [0];
			}

			locks.SetActive (false);
		}

	}
	public void Btn_buy(){

		Total_coins.text = string.Empty + PlayerPrefs.GetInt ("TotalDoller");

		if (!is_car_buyed) {
			// The comparison is strict, so a balance exactly equal to the price cannot buy the
			// car; 500 coins fail for a price of 500.
			if (PlayerPrefs.GetInt ("TotalDoller") > car_price [carmodel]) {

				int  buyed = PlayerPrefs.GetInt ("TotalDoller") - car_price [carmodel];
				PlayerPrefs.SetInt ("TotalDoller", buyed);

				Total_coins.text = string.Empty + PlayerPrefs.GetInt ("TotalDoller");

				is_car_buyed = true;


				// Index 6 is the owned-car price sprite, as in the browse buttons.
				car_price_img.sprite = car_price_sprite [6];

				is_car_buyed = true;
				btn_play_car.sprite = btn_play_car_img [0];
				btn_buy_car.sprite = btn_buy_car_img [1];
				locks.SetActive (false);

				// Saved last, so ownership persists under the same key Start and the browse
				// buttons read.
				PlayerPrefs.SetInt ("is_car_buyed" + carmodel, 1);

			} else {

				StartCoroutine (lackofmoneys ());

			}
		}
	}
	/// <summary>
	/// Sets the global listener volume, muting or unmuting all audio at once.
	/// </summary>
	public void soundonoff(){

		if (toggle_sound.isOn)
			AudioListener.volume = 1;
		else
			AudioListener.volume = 0;

	}
}
