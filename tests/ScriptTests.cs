using UnityEngine;
using Xunit;

public class ScriptTests : Scene {
	[Fact]
	public void Player_keeps_the_Player_tag_after_the_first_frame () {
		var tagger = Add<ChangePlayerTag>();
		Engine.Frame(0.02f);
		Assert.Equal("Player", tagger.AdvancedPlayerMobilenew.tag);
	}
}
