using System.Linq;
using IgaworksUnityAOS;
using UnityEngine;
using Xunit;

public class LobbyTests : GameTest
{
	[Fact]
	public void FirstStartMakesAUserASaveAndTheLobby()
	{
		Assert.Matches("^[0-9]{1,6}Player$", PlayerPrefs.GetString("USERID"));
		Assert.True(IgaworksUnityPluginAOS.Common.sessionStarted);
		Assert.Equal(PlayerPrefs.GetString("USERID"), IgaworksUnityPluginAOS.Common.userId);
		Assert.Equal("3_Lobby", Application.loadedLevelName);
		Assert.True(Data.CharHave[0]);
		Assert.True(Data.Pet_Have[0]);
		Assert.Equal(new[] { 1, 0, 0 }, Data.Selected_Skill);
		Assert.Equal("VERSION : 1.0.0", Label("Label_This_Version"));
		Assert.NotEqual(string.Empty, PlayerPrefs.GetString("GAMEDATA"));
	}
}
