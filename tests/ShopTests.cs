/*
 * Checks the two car shops and the small menu scripts around them: saved paint and coins, sliding
 * or swapping between cars, buying with coins, rewards and the scenes each button loads. State
 * lives in PlayerPrefs keys such as "coin", "color[n]" and "CARn_…" and in GameManager.instance,
 * so tests read it back from there. The Shop and Shop10 helpers store the starting coins before
 * placing the shop and run one 0.02 s frame so assertions see it after its first update. One test
 * then builds a level with Level to show the purchased car becomes the level's player.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

public class ShopTests : EngineTest {

	static selectcar Shop (int coins) {
		PlayerPrefs.SetInt ("coin", coins);
		selectcar shop = Place<selectcar> ("shop", 5);
		Host.Frame (0.02f);
		return shop;
	}

	[Fact]
	public void selectcar_start_restores_paint_and_coins_and_resets_unlocks_on_first_run () {
		// Saved paint codes: 1 restores green and 4 restores yellow, on both renderer sets of a
		// car.
		PlayerPrefs.SetInt ("color[0]", 1);
		PlayerPrefs.SetInt ("color[4]", 4);
		PlayerPrefs.SetInt ("CAR2_asd2", 1);
		selectcar shop = Shop (1500);
		Assert.Equal (Color.green, shop.CarRend[0].material.color);
		Assert.Equal (Color.green, shop.CarRend2[0].material.color);
		Assert.Equal (Color.yellow, shop.CarRend[4].material.color);
		Assert.Equal (Color.yellow, shop.CarRend2[4].material.color);
		Assert.Equal ("1500", shop.coins.text);
		// The first start resets the saved car-2 unlock to 0; a second shop placed afterwards
		// leaves it at 1, so the reset does not repeat.
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR2_asd2"));
		PlayerPrefs.SetInt ("CAR2_asd2", 1);
		Shop (1500);
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR2_asd2"));
	}

	[Fact]
	public void selectcar_next_and_back_slide_the_cars_and_camera () {
		selectcar shop = Shop (0);
		shop.next ();
		Assert.True (shop.lock_main.activeSelf);
		Assert.False (shop.select1.activeSelf);
		Assert.Equal (40, shop.speed1.value);
		Assert.Equal (50, shop.stering1.value);
		Host.Run (1);
		// Within a second of next the display car's tyres are turning.
		Assert.NotEqual (0, shop.tyres2[0].transform.eulerAngles.x, 1);
		Host.Run (4.2f);
		Assert.Equal (83.55, shop.carmodel[0].transform.position.x, 2);
		Assert.Equal (78.86, shop.carmodel[1].transform.position.x, 2);
		// One step moves car 0 from 78.86 to 83.55, car 1 into 78.86 and the camera from z 300 to
		// 295.95.
		Assert.Equal (295.95, shop.camera.transform.position.z, 2);
		shop.back ();
		Host.Run (5.2f);
		Assert.Equal (78.86, shop.carmodel[0].transform.position.x, 2);
		Assert.Equal (300, shop.camera.transform.position.z, 2);
		// After back to the first car, the back button is hidden and select is shown again.
		Assert.False (shop.back1.activeSelf);
		Assert.True (shop.select1.activeSelf);
	}

	[Fact]
	public void selectcar_buys_the_shown_car_which_the_level_then_places () {
		PlayerPrefs.SetInt ("ONCE", 100);
		selectcar shop = Shop (3500);
		shop.next ();
		shop.adbutton ();
		shop.next ();
		shop.adbutton ();
		// Car 2 costs 1000 and car 3 costs 2000, so 3500 − 1000 − 2000 = 500.
		Assert.Equal (500, PlayerPrefs.GetInt ("coin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR3_1232"));
		Assert.True (shop.select1.activeSelf);
		Assert.False (shop.lock_main.activeSelf);
		// The bought car's index is stored as carsno, and the level places Mainplayer[2] as the
		// main player.
		Assert.Equal (2, GameManager.instance.carsno);
		shop.nextlevel ();
		// Without a Scene value set, nextlevel loads scene 3.
		Assert.Equal (3, SceneManager.GetActiveScene ().buildIndex);
		gamecntroler game = Level (1);
		Host.Frame (0.02f);
		Assert.Same (game.Mainplayer[2], game.Main_player);
	}

	[Fact]
	public void selectcar_purchase_needs_the_car_before_and_enough_coins () {
		PlayerPrefs.SetInt ("ONCE", 100);
		selectcar shop = Shop (2500);
		shop.next ();
		shop.next ();
		shop.adbutton ();
		// Skipping straight to car 3 buys nothing and keeps the coins, even though 2500 would
		// cover its price.
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR3_1232"));
		Assert.Equal (2500, PlayerPrefs.GetInt ("coin"));
		shop.back ();
		shop.adbutton ();
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR2_asd2"));
		shop.next ();
		shop.adbutton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR3_1232"));
		// Car 2 takes 1000 of the 2500; the remaining 1500 is short of car 3's 2000, so it stays
		// locked and carsno stays 1.
		Assert.Equal (1500, PlayerPrefs.GetInt ("coin"));
		Assert.True (shop.lock_main.activeSelf);
		Assert.Equal (1, GameManager.instance.carsno);
	}

	[Fact]
	public void selectcar_paints_the_shown_car_and_picks_the_next_scene () {
		selectcar shop = Shop (0);
		// Red is stored as paint code 2 and blue as 3, each under the index of the car on show.
		shop.redcolor ();
		Assert.Equal (Color.red, shop.CarRend[0].material.color);
		Assert.Equal (2, PlayerPrefs.GetInt ("color[0]"));
		shop.next ();
		shop.bluecolor ();
		Assert.Equal (3, PlayerPrefs.GetInt ("color[1]"));
		// With Scene set to 1, nextlevel loads scene 5, and backlevel loads scene 0.
		GameManager.instance.Scene = 1;
		shop.nextlevel ();
		Assert.Equal (5, SceneManager.GetActiveScene ().buildIndex);
		shop.backlevel ();
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
	}

	static selectcar10 Shop10 (int coins) {
		PlayerPrefs.SetInt ("coin", coins);
		selectcar10 shop = Place<selectcar10> ("shop", 3);
		Host.Frame (0.02f);
		return shop;
	}

	[Fact]
	public void selectcar10_next_and_back_show_each_car_and_its_price () {
		selectcar10 shop = Shop10 (0);
		shop.next ();
		Assert.True (shop.carmodel[1].activeSelf);
		Assert.False (shop.carmodel[0].activeSelf);
		// Prices shown: 1000 for car 1 and 2000 for car 2; the next button is hidden on the last
		// car.
		Assert.Equal ("1000", shop.Price.text);
		Assert.True (shop.lock_main.activeSelf);
		shop.next ();
		Assert.Equal ("2000", shop.Price.text);
		Assert.False (shop.next1.activeSelf);
		shop.back ();
		shop.back ();
		Assert.True (shop.carmodel[0].activeSelf);
		Assert.False (shop.back1.activeSelf);
		Assert.Equal (0, GameManager.instance.carsno);
		GameManager.instance.Scene = 1;
		// In this shop Scene 1 makes nextlevel load scene 4.
		shop.nextlevel (0);
		Assert.Equal (4, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void selectcar10_buys_at_the_price_or_shows_need_coins_for_2_seconds () {
		selectcar10 shop = Shop10 (1000);
		Hide (shop.needcoins);
		shop.next ();
		// With exactly 1000 coins, car 1 is bought and the balance drops to 0.
		shop.adbutton ();
		Assert.Equal (0, PlayerPrefs.GetInt ("coin"));
		Assert.Equal (1, PlayerPrefs.GetInt ("CAR2_a"));
		Assert.Equal (1, GameManager.instance.carsno);
		shop.next ();
		shop.adbutton ();
		Assert.True (shop.needcoins.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("CAR3_1"));
		// The need-coins notice stays up at 1.9 s and is gone by 2.1 s.
		Host.Run (1.9f);
		Assert.True (shop.needcoins.activeSelf);
		Host.Run (0.2f);
		Assert.False (shop.needcoins.activeSelf);
	}

	[Fact]
	public void selectcar10_reward_only_when_an_ad_is_ready () {
		selectcar10 shop = Shop10 (100);
		// With no ad ready no coins are added; once an ad is ready, each reward adds 500.
		shop.giveReward ();
		Assert.Equal (100, PlayerPrefs.GetInt ("coin"));
		Advertisement.ready = true;
		shop.giveReward ();
		Assert.Equal (600, PlayerPrefs.GetInt ("coin"));
	}

	[Fact]
	public void carselection_tweens_cars_and_camera_and_shows_the_buttons () {
		carselection cars = Place<carselection> ("cars", 5);
		Hide (cars.prevbtn);
		cars.CarAnimNext ();
		// Moving past the first car shows the previous button at once, before the tween finishes.
		Assert.True (cars.prevbtn.activeSelf);
		Host.Run (5.2f);
		Assert.Equal (83.55, cars.carmodel[0].transform.position.x, 2);
		Assert.Equal (78.86, cars.carmodel[1].transform.position.x, 2);
		Assert.Equal (295.95, cars.camera.transform.position.z, 2);
		cars.CarAnimPrev ();
		Assert.False (cars.prevbtn.activeSelf);
		// Five steps in total from the start reach the last car and hide the next button; the
		// camera then ends at z 281.01.
		for (int i = 0; i < 4; i++)
			cars.CarAnimNext ();
		Assert.False (cars.nextbtn.activeSelf);
		Host.Run (5.2f);
		Assert.Equal (281.01, cars.camera.transform.position.z, 2);
	}

	[Fact]
	public void lvl_places_the_suv_and_loads_scene_1 () {
		lvl levels = Place<lvl> ("levels");
		// The SUV is never handed to lvl2, yet its transform changes, so lvl2 reaches it from the
		// scene and it must exist first.
		GameObject suv = new GameObject ("SUV");
		levels.lvl2 ();
		Assert.Equal (-36.41, suv.transform.position.x, 2);
		Assert.Equal (90, suv.transform.eulerAngles.y, 2);
		Assert.Equal (1, SceneManager.GetActiveScene ().buildIndex);
	}
}
