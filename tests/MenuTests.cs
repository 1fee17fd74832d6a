/*
 * Drives the menu levels with the text commands that Do hands to Host.Run, such as "click Play" or
 * "wait 0.3", and after each step checks the shown labels, the saved PlayerPrefs and
 * Engine.levelName. Host.Start returns the run to the main menu, and Level and Garage bring up a
 * named level, so one test can try several buttons from a known start. Engine.Load is given a
 * delegate that makes just the objects one part needs. Button names match as written, so in the
 * garage "next" and "Next" reach different buttons.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuPlaysOpensOptionsQuitsAndSpeaksTurkishWithAMutedClick()
	{
		PlayerPrefs.SetInt("language", 1);
		// A saved sound of 1 means muted. The click source starts muted here, and in Options
		// pressing muteOn stores 1.
		PlayerPrefs.SetInt("sound", 1);
		Host.Start();
		Assert.Equal("Oyna", Text("lblPlay"));
		Assert.Equal("Çıkış", Text("lblquit"));
		AudioSource click = Find("buttonClick").GetComponent<AudioSource>();
		Assert.True(click.mute);
		Do("click Play");
		Assert.True(click.isPlaying);
		// Play first shows the loading level and saves the level to go to under "scene"; the
		// loading test follows it on to the garage.
		Assert.Equal("loading", Engine.levelName);
		Assert.Equal("garage", PlayerPrefs.GetString("scene"));

		// The run is put back on the main menu before each button, because Play and Options have
		// already left it.
		Host.Start();
		Do("click Options");
		Assert.Equal("Options", Engine.levelName);
		Host.Start();
		Do("click Quit");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void OptionsSaveSoundLanguageAndControlAndGoBack()
	{
		Level("Options");
		Do("click muteOn", "wait 0");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// GameObject.Find skips inactive objects, so null here means the pressed button was hidden
		// or destroyed, and its partner takes its place.
		Assert.Null(Find("muteOn"));
		Do("click muteOff", "wait 0");
		Assert.Equal(0, PlayerPrefs.GetInt("sound"));
		Assert.NotNull(Find("muteOn"));
		Do("click TR");
		Assert.Equal("Ayarlar", Text("lblOptions"));
		Do("click UK");
		Assert.Equal("Language", Text("lblLanguage"));
		// No tilt button was pressed and the save started empty, so the 1 here was written by the
		// Options level itself.
		Assert.Equal(1, PlayerPrefs.GetInt("control"));
		Assert.NotNull(Find("btnTiltOn"));
		Assert.Null(Find("btnTiltOff"));
		Do("click back");
		Assert.Equal("AnaMenu", Engine.levelName);
	}

	[Fact]
	public void LoadingShowsItsLabelThenTheSavedLevel()
	{
		PlayerPrefs.SetInt("language", 1);
		Host.Start();
		// Half of the 0.6 seconds that other tests wait for a load: at 0.3 the loading label is
		// still up, and by 0.6 the saved level has replaced it.
		Do("click Play", "wait 0.3");
		Assert.Equal("YÜKLENİYOR...", Text("lblLoading"));
		Assert.Equal("loading", Engine.levelName);
		Do("wait 0.3");
		Assert.Equal("garage", Engine.levelName);
	}

	[Fact]
	public void GarageBrowsesSelectsAndGivesTestMoney()
	{
		Garage();
		Assert.NotNull(Find("Car1"));
		Do("click Next");
		Assert.NotNull(Find("Car2"));
		Assert.Null(Find("Car1"));
		Do("click Previous", "click btnDeneme");
		Assert.NotNull(Find("Car1"));
		// The save started with no money, so btnDeneme leaves exactly 200000.
		Assert.Equal(200000, Total);
		Do("click select");
		Assert.Equal(1, PlayerPrefs.GetInt("SelectCar"));
		Assert.Equal("GameMode", Engine.levelName);
		Garage();
		Do("click mainmenu");
		Assert.Equal("AnaMenu", Engine.levelName);
	}

	[Fact]
	public void TwoCarGarageSwapsItsModels()
	{
		CarSelect select = null;
		Engine.Load(delegate
		{
			// Only the selector and its buttons exist here. The second model is made with false as
			// its third argument, and Find shows it only after Next.
			select = Levels.Obj("CarSelect").AddComponent<CarSelect>();
			select.next = Levels.Button("Next", null);
			select.previous = Levels.Button("Previous", null);
			select.SelectCar = Levels.Button("select", null);
			select.Car1 = Levels.Obj("model1");
			select.Car2 = Levels.Obj("model2", null, false);
		});
		// With two models, a second Next leaves the index at 2 rather than wrapping back to 1.
		Do("click Next", "click Next");
		Assert.Equal(2, select.Car);
		Assert.NotNull(Find("model2"));
		Assert.Null(Find("model1"));
		Do("click Previous");
		Assert.NotNull(Find("model1"));
	}

	[Fact]
	public void CarAndColourIndexesStayInRange()
	{
		Garage();
		// Lowercase next and previous step through the colours, which stay between 0 and 6. Index
		// 6 is yellow, the last of the seven names listed below.
		for (int i = 0; i < 8; i++) Do("click previous");
		Assert.Equal(0, PlayerPrefs.GetInt("Car1Color"));
		for (int i = 0; i < 8; i++) Do("click next");
		Assert.Equal(6, PlayerPrefs.GetInt("Car1Color"));
		Assert.Equal("yellow", Find("Car1").renderer.material.mainTexture.name);
		// Cars stay between 1 and 6: eight Next clicks stop at Car6, one Previous gives Car5, and
		// eight more stop at Car1.
		for (int i = 0; i < 8; i++) Do("click Next");
		Assert.NotNull(Find("Car6"));
		Do("click Previous");
		Assert.NotNull(Find("Car5"));
		for (int i = 0; i < 8; i++) Do("click Previous");
		Assert.NotNull(Find("Car1"));
		Assert.Equal(1, ArabaSecim.Car);
	}

	[Fact]
	public void BuyingFlashesWithoutMoneyThenAsksChargesAndSells()
	{
		Garage();
		Do("click Next");
		Assert.Equal("15000", Text("lblPrice"));
		// Car2 costs 15000 and the total is 0, so buying only flashes the total red, opens no
		// popup, and the colour returns within 1.1 seconds.
		Do("click btnBuy");
		Assert.Equal(Color.red, Label("lblTotal").color);
		Assert.Null(Find("PopupMenu"));
		Do("wait 1.1");
		Assert.NotEqual(Color.red, Label("lblTotal").color);

		Do("click btnDeneme", "click btnBuy");
		CC_BrightnessContrastGamma dark = Camera.main.GetComponent<CC_BrightnessContrastGamma>();
		// The camera is darkened while the popup is open and set back to 0 once it closes.
		Assert.Equal(-76, dark.brightness);
		Assert.NotNull(Find("PopupMenu"));
		Assert.Null(Find("ArabaSecimMenu"));
		Do("click yes", "wait 0");
		// 200000 minus 15000 for Car2 gives 185000. The price label then shows 3000, the amount
		// selling returns: 185000 plus 3000 gives 188000.
		Assert.Equal(185000, Total);
		Assert.Equal(1, PlayerPrefs.GetInt("Car2Buy"));
		Assert.Equal(0, dark.brightness);
		Assert.Equal("3000", Text("lblPrice"));

		Do("click sale", "click yes");
		Assert.Equal(188000, Total);
		Assert.Equal(0, PlayerPrefs.GetInt("Car2Buy"));
	}

	[Fact]
	public void BuyingAtTheExactPriceIsAllowedAndNoChargesNothing()
	{
		PlayerPrefs.SetInt("Total", 15000);
		Garage();
		Do("click Next", "click btnBuy", "click no");
		Assert.Equal(15000, Total);
		Assert.Null(Find("PopupMenu"));
		Assert.NotNull(Find("ArabaSecimMenu"));
		// A total equal to the price is enough, and buying leaves exactly 0.
		Do("click btnBuy", "click yes");
		Assert.Equal(0, Total);
		Assert.Equal(1, PlayerPrefs.GetInt("Car2Buy"));
		Do("click sale", "click no", "click btnDeneme", "click Next", "click btnBuy", "click yes");
		Assert.Equal(1, PlayerPrefs.GetInt("Car2Buy"));
		Assert.Equal(1, PlayerPrefs.GetInt("Car3Buy"));
		// The total was 0 before the test money, so 180000 means Car3 cost 20000, and Car2 is kept
		// because the sale was refused.
		Assert.Equal(180000, Total);
	}

	[Fact]
	public void AColourPickIsSavedAndShownOnTheCarInTheRace()
	{
		Garage();
		Do("click next", "click next");
		Assert.Equal(2, PlayerPrefs.GetInt("Car1Color"));
		Assert.Equal("orange", Find("Car1").renderer.material.mainTexture.name);
		Do("click back", "click white");
		Assert.NotNull(Find("grey"));
		Assert.Null(Find("white"));

		// Car1Color was left at 2, so the race body shows orange.
		Do("click select", "click btn1on1", "wait 0.6");
		Assert.Equal("denemeSahne", Engine.levelName);
		Assert.Equal("orange", Find("body").renderer.material.mainTexture.name);
		string[] colours = { "white", "grey", "orange", "red", "blue", "black", "yellow" };
		// Each car from 2 to 6 gets the colour index equal to its own number, so car 4 must show
		// colours[4], "blue".
		for (int i = 2; i <= 6; i++)
		{
			PlayerPrefs.SetInt("SelectCar", i);
			PlayerPrefs.SetInt("Car" + i + "Color", i);
			Level("denemeSahne");
			Do("wait 0");
			Assert.Equal(colours[i], Find("body").renderer.material.mainTexture.name);
		}
	}

	[Fact]
	public void CustomizeViewAnimatesAndSavesTheColourName()
	{
		Garage();
		customizeMenu menu = All<customizeMenu>()[0];
		Animation cam = Camera.main.animation, car = Find("ArabaRotation").animation;
		// wheels plays the forward clips and disables its own collider while the white colour
		// button is hidden; color plays the back clips and shows the colour buttons again.
		Do("click wheels");
		Assert.True(cam.IsPlaying("cameraAnim"));
		Assert.True(car.IsPlaying("CarAnim"));
		Assert.False(menu.Wheels.collider.enabled);
		Assert.False(menu.white.activeSelf);
		Do("click color");
		Assert.True(cam.IsPlaying("CameraAnimBack"));
		Assert.True(car.IsPlaying("CarAnimBack"));
		Assert.True(menu.white.activeSelf);
		Do("click red");
		Assert.Equal("red", PlayerPrefs.GetString("Car1"));
		Do("click back");
		Assert.Null(Find("CustomizeMenu"));
		Assert.NotNull(Find("ArabaSecimMenu"));
		// SendMessage reaches every component on the camera; index 1 replays the forward camera
		// clip.
		Camera.main.SendMessage("CameraPoint", 1);
		Assert.True(cam.IsPlaying("cameraAnim"));
	}

	[Fact]
	public void GameModeShowsTheBestScoreAndStartsEitherRace()
	{
		PlayerPrefs.SetInt("Score", 321);
		PlayerPrefs.SetInt("language", 1);
		Level("GameMode");
		Do("wait 0");
		Assert.Equal("321", Text("lblHighScore"));
		Assert.Equal("BİRE BİR", Text("lbl1on1"));
		// Endless mode also goes through the loading level and arrives after 0.6 seconds.
		Do("click btnEndless");
		Assert.Equal("loading", Engine.levelName);
		Do("wait 0.6");
		Assert.Equal("endless", Engine.levelName);
		Level("GameMode");
		Do("click btn1on1", "wait 0.6");
		Assert.Equal("denemeSahne", Engine.levelName);
		Level("GameMode");
		Do("click btnBack");
		Assert.Equal("garage", Engine.levelName);
	}
}
