/*
 * Checks the week screen: which weeks are marked as reached, the intro that slides its parts into
 * place, and the Play and Back buttons. The reached week comes from the saved timeweekmanagerweek,
 * and Wait covers the intro and scene-change delays.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The week screen.</summary>
public class LevelTests : GameTest
{
	[Fact]
	public void WeeksReachedAreMarkedTheIntroComesInAndPlayOpensTheFarm()
	{
		// With week 2 saved, weeks 0 and 1 show their mark and week 2 becomes current. Week 2 gets
		// the animated Customer2 sprite and the ring, while week 3 has no sprite.
		PlayerPrefs.SetInt("timeweekmanagerweek", 2);
		Player.Load("ScenesLevel");
		Wait(2.5f);
		LevelGameManager level = Get<LevelGameManager>();
		Assert.True(level.listWeek[0].transform.GetChild(1).gameObject.activeSelf);
		Assert.True(level.listWeek[1].transform.GetChild(1).gameObject.activeSelf);
		Assert.False(level.listWeek[2].transform.GetChild(1).gameObject.activeSelf);
		Assert.True(level.listWeek[2].transform.GetChild(2).GetComponent<Animator>().enabled);
		Assert.False(level.listWeek[1].transform.GetChild(2).GetComponent<Animator>().enabled);
		Assert.Equal("Customer2", level.listWeek[2].transform.GetChild(2).GetComponent<Image>().sprite.name);
		Assert.Null(level.listWeek[3].transform.GetChild(2).GetComponent<Image>().sprite);
		Assert.True(level.ring.activeSelf);
		Assert.Equal(level.listWeek[2].transform.position, level.ring.transform.position);
		Assert.Equal(Vector3.one, level.dialogWeek.transform.localScale);
		Assert.Equal(level.posFarmer.position, level.farmer.transform.position);
		Assert.Equal(level.posBtnPlay.position, level.btnPlay.transform.position);
		Assert.Equal(level.posBtnBack.position, level.btnBack.transform.position);
		Assert.False(level.shadowGame.activeSelf);
		Assert.Equal("Week 1", Get<LanguageLevel>().txtW1.text);

		// Play loads the farm after about a second.
		Player.Press("LevelGameManager.BtnPlay");
		Wait(1.1f);
		Assert.Equal("ScenesFarm", Engine.SceneName);
	}

	[Fact]
	public void BackReturnsToTheMenu()
	{
		Player.Load("ScenesLevel");
		Player.Frame();
		Player.Press("LevelGameManager.BtnBack");
		Wait(1.1f);
		Assert.Equal("ScenesMenu", Engine.SceneName);
	}
}
