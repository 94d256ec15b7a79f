/*
 * Covers the menu scene each test starts in: its opening sequence, sound and language setup, the
 * New Game and Load Game paths, popups and tap animations. SoundController drives three speakers.
 * _speaker1 carries music from numberMusic, and _speaker2 and _speaker3 carry effects from
 * numberSound. Results are read from speaker play counts, clip names and volumes after simulated
 * frames.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The menu scene.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void MenuOpensWithDawnMusicEffectSoundsAndLanguage()
	{
		SoundController sound = Get<SoundController>();
		List<string> effects = new List<string>();
		int plays = 0;
		Wait(0.7f);
		Assert.True(Find("ShadowGame").activeSelf);
		// Each frame compares _speaker3's play count with the last seen one, so every new effect
		// is logged once as its rounded time and clip name.
		for (int i = 0; i < 650; i++)
		{
			Player.Frame();
			if (sound._speaker3.playCount == plays) continue;
			plays = sound._speaker3.playCount;
			effects.Add(Math.Round(Time.time) + ":" + sound._speaker3.played.name);
		}
		Assert.False(Find("ShadowGame").activeSelf);
		Assert.Equal("0", sound._speaker1.played.name);
		Assert.Equal(1f, sound._speaker1.volume);
		Assert.Equal(1f, sound.sliderSound.value);
		Assert.Equal(new[] { "1:2", "2:3", "5:2", "7:3", "12:2" }, effects);
		Assert.Equal("NewGameEn", Find("BtnNewGame").GetComponent<Image>().sprite.name);
		Assert.Equal("LoadGameEn", Find("BtnLoadGame").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void VolumesComeFromTheSaveAndTextsFromAVietnameseSystem()
	{
		// Saved volumes are applied at startup. Music goes to _speaker1 and its slider, and sound
		// goes to both effect speakers.
		PlayerPrefs.SetFloat("numberMusic", 0.3f);
		PlayerPrefs.SetFloat("numberSound", 0.6f);
		Application.systemLanguage = SystemLanguage.Vietnamese;
		Player.Frame();
		SoundController sound = Get<SoundController>();
		Assert.Equal(0.3f, sound._speaker1.volume);
		Assert.Equal(0.6f, sound._speaker2.volume);
		Assert.Equal(0.6f, sound._speaker3.volume);
		Assert.Equal(0.3f, sound.sliderMusic.value);
		Assert.Equal("NewGameVi", Find("BtnNewGame").GetComponent<Image>().sprite.name);
		Assert.Equal("Cài Đặt", Get<LanguageMenu>().txtNameSetting.text);
	}

	[Fact]
	public void NewGameWipesTheSaveButKeepsVolumesThenLoadsTheWeekScreen()
	{
		PlayerPrefs.SetInt("timeweekmanagerweek", 3);
		Player.Frame();
		SoundController sound = Get<SoundController>();
		// The music slider is set to 0.25 and the sound is muted before New Game. The wiped save
		// must still hold these, as numberMusic 0.25 and numberSound 0.
		sound.sliderMusic.value = 0.25f;
		Player.Press("SoundController.SliderMusic");
		Player.Press("SoundController.BtnSound");
		Player.Press("MenuManager.BtnNewGame");
		// The scene is still the menu at 0.9 seconds and the week screen by 1.1.
		Wait(0.9f);
		Assert.Equal("ScenesMenu", Engine.SceneName);
		Wait(0.2f);
		Assert.Equal("ScenesLevel", Engine.SceneName);
		Assert.Equal(-1, PlayerPrefs.GetInt("timeweekmanagerweek", -1));
		Assert.Equal(0.25f, PlayerPrefs.GetFloat("numberMusic"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("numberSound", 1f));
	}

	[Fact]
	public void LoadGameKeepsTheSave()
	{
		PlayerPrefs.SetInt("timeweekmanagerweek", 3);
		Player.Frame();
		Player.Press("MenuManager.BtnLoadGame");
		Wait(1.1f);
		Assert.Equal("ScenesLevel", Engine.SceneName);
		Assert.Equal(3, PlayerPrefs.GetInt("timeweekmanagerweek"));
	}

	[Fact]
	public void PopupsOpenCloseSaveAndQuit()
	{
		MenuManager menu = Get<MenuManager>();
		Player.Frame();
		// The exit popup grows to full scale at posCam. No closes it along with the shadow.
		Player.Press("MenuManager.BtnExit");
		Wait(0.6f);
		Assert.True(menu.popupExit.activeSelf);
		Assert.Equal(Vector3.one, menu.popupExit.transform.localScale);
		Assert.Equal(menu.posCam.position, menu.popupExit.transform.position);
		Player.Press("MenuManager.BtnNoExit");
		Wait(0.4f);
		Assert.False(menu.popupExit.activeSelf);
		Assert.False(menu.shadow.activeSelf);

		Player.Press("MenuManager.BtnSetting");
		Wait(0.6f);
		Assert.True(menu.popupSetting.activeSelf);
		SoundController sound = Get<SoundController>();
		sound.sliderSound.value = 0.5f;
		Player.Press("SoundController.SliderSound");
		// OK in settings writes numberSound only after a short delay, between 0.2 and 0.4 seconds,
		// and stores both volumes.
		Player.Press("MenuManager.BtnOkSetting");
		Wait(0.2f);
		Assert.Equal(-1f, PlayerPrefs.GetFloat("numberSound", -1f));
		Wait(0.2f);
		Assert.False(menu.popupSetting.activeSelf);
		Assert.False(menu.popupExit.activeSelf);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("numberSound"));
		Assert.Equal(1f, PlayerPrefs.GetFloat("numberMusic"));

		Player.Press("MenuManager.BtnGuide");
		Wait(0.6f);
		Assert.True(menu.popupGuide.activeSelf);
		Player.Press("MenuManager.BtnExitGuide");
		Wait(0.4f);
		Assert.False(menu.popupGuide.activeSelf);

		Player.Press("MenuManager.BtnExit");
		// OK on exit asks the engine to quit at once, with no wait.
		Player.Press("MenuManager.BtnOkExit");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void LogoPulsesAndAnimalsBounceOneAtATime()
	{
		Wait(1);
		GameObject logo = Find("Logo"), cow = Find("Cow"), sheep = Find("Sheep");
		// A tap stops the logo's Animator while a scale pulse above 1.07 plays. The Animator comes
		// back on with scale one by 0.83 seconds.
		Player.Tap("Logo");
		Wait(0.28f);
		Assert.False(logo.GetComponent<Animator>().enabled);
		Assert.True(logo.transform.localScale.x > 1.07f);
		Wait(0.55f);
		Assert.True(logo.GetComponent<Animator>().enabled);
		Assert.Equal(Vector3.one, logo.transform.localScale);

		SoundController sound = Get<SoundController>();
		// Each tap plays its animal's clip. The sheep does not bounce while the cow's bounce is
		// still running.
		Player.Tap("Cow");
		Assert.Equal("5", sound._speaker3.played.name);
		Player.Tap("Sheep");
		Assert.Equal("3", sound._speaker3.played.name);
		Wait(0.2f);
		Assert.True(cow.transform.localScale.x > 1.05f);
		Assert.Equal(Vector3.one, sheep.transform.localScale);
		Wait(0.7f);
		Assert.Equal(Vector3.one, cow.transform.localScale);
	}

	[Fact]
	public void SoundButtonsMuteAndUnmuteAndSlidersSetTheSpeakers()
	{
		Player.Frame();
		SoundController sound = Get<SoundController>();
		// Each button toggles its volume between 0 and 1 and moves the matching slider with it.
		Player.Press("SoundController.BtnSound");
		Assert.Equal(0f, sound._speaker2.volume);
		Assert.Equal(0f, sound._speaker3.volume);
		Assert.Equal(0f, sound.sliderSound.value);
		Player.Press("SoundController.BtnSound");
		Assert.Equal(1f, sound._speaker3.volume);
		Assert.Equal(1f, sound.sliderSound.value);
		Player.Press("SoundController.BtnMusic");
		Assert.Equal(0f, sound._speaker1.volume);
		Assert.Equal(0f, sound.sliderMusic.value);
		Player.Press("SoundController.BtnMusic");
		Assert.Equal(1f, sound._speaker1.volume);

		Player.Press("MenuManager.BtnSetting");
		// Dragging to half the track width left of the slider's centre reaches the left end, so
		// music drops to 0.
		Player.Drag("SliderMusic", sound.sliderMusic.transform.position.x - SliderTrack.Width / 2, 1);
		Assert.Equal(0f, sound._speaker1.volume);
		sound.sliderSound.value = 0.7f;
		Player.Press("SoundController.SliderSound");
		Assert.Equal(0.7f, sound._speaker2.volume);
		Assert.Equal(0.7f, sound.numberSound);
	}
}
